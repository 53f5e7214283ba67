/*
 * Window listing the medicines DbLess returns for one fixed process id, with a button to close it.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;
using Selector.Classes;


namespace Selector
{
    /// <summary>
    /// Логика взаимодействия для GardanexStorageWindow.xaml
    /// </summary>
    public partial class GardanexStorageWindow
    {
        public ObservableCollection<Selector.Classes.Medicine> GardanexList { get; set; }

        public GardanexStorageWindow()
        {
            InitializeComponent();

            this.GardanexList = new ObservableCollection<Medicine>();
            // The list is filled before DataContext is set, so bindings first see it already
            // loaded.
            LoadStorageList();

            DataContext = this;
        }

        private void LoadStorageList()
        {
            // Only the dictionary's values are shown, in the order the dictionary yields them.
            foreach (var medicine in DbLess.LoadProcessList(new[] { new Guid("5A7C9590-15D1-4564-AA79-69005F47BC6E") }).Values)
            {
                GardanexList.Add(medicine);
            }
        }

        private void Exit_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

	}
}
