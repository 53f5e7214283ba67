/*
 * A dialog that collects a client's full name, birth date and sex and exposes them through
 * read-only properties. The OK handler sets DialogResult to true only when all three values pass
 * validation, so the caller should read the properties only after ShowDialog returns true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Selector.Classes;

namespace Selector
{
    /// <summary>
    /// Логика взаимодействия для ClientWindow.xaml
    /// </summary>
    public partial class ClientWindow
    {
        public string ClientFio
        {
            get { return Fio.Text; }
        }

        public DateTime ClientBornDate
        {
            // With no date picked this is the latest possible time, which fails the check below
            // and makes the user pick a date.
            get { return DateBirth.SelectedDate ?? DateTime.MaxValue; }
        }

        public byte ClientSex
        {
            get
            {
                // Male is tested first and maps to 1, then female maps to 2, and 0 means neither
                // box is checked.
                return (byte)
                    ((SexMale.IsChecked == true) ? 1 :
                    ((SexFemale.IsChecked == true) ? 2 : 0));
            }
        }

        public ClientWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The checks run in order: name, then birth date, then sex. The first one that fails
            // shows its localized message and returns, which leaves the dialog open for
            // correction.
            if (ClientFio.Length <= 0)
            {
                MessageBox.Show(Utils.Localization("Message_InputName"));
                return;
            }
            // A date chosen in the picker carries no time of day, so picking today passes once
            // midnight has gone by, while any future date fails.
            if (ClientBornDate >= DateTime.Now)
            {
                MessageBox.Show(Utils.Localization("Message_InputBorndate"));
                return;
            }
            if (ClientSex <= 0 || ClientSex > 2)
            {
                MessageBox.Show(Utils.Localization("Message_InputSex"));
                return;
            }
            // This is reached only after every check has passed.
            DialogResult = true;
            Close();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            // DialogResult stays unset here, so ShowDialog returns false.
            Close();
        }
    }
}
