using System.Windows;
using System.Windows.Controls;

namespace Selector.Classes.Dialog
{
    /// <summary>
    /// Логика взаимодействия для WaitWindow.xaml
    /// </summary>
    public partial class WaitWindow : Window
    {
        /// <summary>
        /// Plain dialog window; it has no logic beyond loading its XAML.
        /// </summary>
        public WaitWindow()
        {
            InitializeComponent();
        }
    }
}
