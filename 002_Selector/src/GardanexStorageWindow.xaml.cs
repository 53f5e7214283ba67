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
            LoadStorageList();

            DataContext = this;
        }

        private void LoadStorageList()
        {

        }

        private void Exit_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

	}
}
