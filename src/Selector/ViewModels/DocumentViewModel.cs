/*
 * Pairs a Patient with a list of SelectorScanData records.
 */
namespace Selector.ViewModels
{
    public class DocumentViewModel
    {
        public Classes.Patient Patient { get; set; }
        public System.Collections.Generic.List<Classes.SelectorScanData> ScanDataList { get; set; }
    }
}
