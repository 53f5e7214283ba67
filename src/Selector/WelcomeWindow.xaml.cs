/*
 * Startup window with a language picker and buttons to start or exit. The picker lists
 * App.Languages by display name and stays in step with App.Language both ways. A selection sets
 * App.Language, and the static LanguageChanged event moves the selection back when the language
 * changes anywhere.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using System.ComponentModel;

namespace Selector
{
    /// <summary>
    /// Логика взаимодействия для WelcomeWindow.xaml
    /// </summary>
    public partial class WelcomeWindow
    {
        public WelcomeWindow()
        {
            InitializeComponent();
            FillLangList();
        }

        private void FillLangList()
        {
            foreach (CultureInfo cultureInfo in App.Languages.OrderBy(item => item.DisplayName))
            {
                ComboBoxItem item = new ComboBoxItem {Tag = cultureInfo, Content = cultureInfo.DisplayName};
                LangList.Items.Add(item);
            }
            SelectLanguage(App.Language);
            // Handlers are attached after the first selection, so showing the current language
            // does not set App.Language again.
            LangList.SelectionChanged += LanguageList_SelectionChanged;
            App.LanguageChanged += App_LanguageChanged;
        }

        private void LanguageList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            App.Language = ((ComboBoxItem) LangList.SelectedItem).Tag as CultureInfo;
        }

        //This is in case the Language is changed elsewhere in the application 
        private void App_LanguageChanged(object sender, System.EventArgs e)
        {
            SelectLanguage(App.Language);
        }

        private void SelectLanguage(CultureInfo currentLanguage)
        {
            foreach (ComboBoxItem item in LangList.Items)
            {
                // Matched by KeyboardLayoutId, not by name. The first match wins, and no match
                // leaves the selection as it was.
                if (currentLanguage.KeyboardLayoutId == (item.Tag as CultureInfo).KeyboardLayoutId )
                {
                    LangList.SelectedItem = item;
                    return;
                }
            }
        }

        private void StartButtonClick(object sender, RoutedEventArgs e)
        {
            // The welcome window is hidden, not closed, so it stays open while MainWindow runs
            // modally and reappears when MainWindow closes.
            Hide();
            var mainWindow = new MainWindow();
            mainWindow.Closed += (s, args) => Show();
            mainWindow.ShowDialog();
        }

        private void ExitButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
