namespace SelectorCore.ViewModels
{
    /// <summary>
    /// Данные датчиков для окна сканирования
    /// </summary>
    public class SensorDataViewModel
    {
    }
}
