/*
 * Modal dialog that App.CheckAppVersionUpdate shows when a newer version is published. It opens
 * that version's release-notes page in an embedded browser and reports through DialogResult
 * whether the user accepted.
 */
using System;
using System.Windows;
using Selector.Classes;

namespace Selector
{
    /// <summary>
    /// Interaction logic for UpdateInfoWindow.xaml
    /// </summary>
    public partial class UpdateInfoWindow : Window
    {
        public UpdateInfoWindow(Version version)
        {
            InitializeComponent();

            // The page path is built from the version text and the id from GetCurrentLanguageId.
            UpdateInfoBrowser.Navigate(string.Format("http://updates.example/Release/selector/Updater/{0}/html/{1}_general.html", version, GetCurrentLanguageId()));
        }

        static Guid GetCurrentLanguageId()
        {
            var lang3LetterCode = App.Language.ThreeLetterISOLanguageName; // Текущий язык 3х-буквенный код
            var guidCurrentLang = new Guid("c20ac947-934d-4eac-86b2-c9483d0b7fa3"); // id английского языка (англ. по умолчиню)

            // Список доступных языков
            var availableLanguages = new[]
            {
                new Guid("c20ac947-934d-4eac-86b2-c9483d0b7fa3"), //en
                new Guid("a4fc4b91-8aae-43ff-8152-19fdaeaf192d"), //ru
                new Guid("9601fa51-4dcd-488e-9896-fa10d15faa0f"), //cs
                new Guid("5d7468c6-e966-4a6e-a4c4-cacca3e44560")  //es
            };

            // Returns guidCurrentLang as it was first set.
            return guidCurrentLang;
        }

        private void bOkClick(object sender, RoutedEventArgs e)
        {
            // True here makes ShowDialog return true, which lets the caller start Updater.exe.
            // Cancel leaves DialogResult unset, so ShowDialog returns false.
            DialogResult = true;
            Close();
        }

        private void bCancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
