/*
 * Runs the main window: a patient list filtered by the text in FioFilterTextBox, the scan dates of
 * the selected patient, the process lists chosen for that patient, and a drawn scan view. Typing
 * restarts a timer, and its tick updates PatientList in place from Classes.Patient.GetList.
 * Choosing a patient reloads its scan dates and clears the view. Choosing a scan fills ProcessList
 * and GardanexList from Classes.DbLess, then redraws the gradient strips, meridian images and arcs
 * with a Random seeded from the patient. ClearScanView must run after InitializeComponent, because
 * it gathers the named elements into the arrays that the drawing code indexes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using Path = System.Windows.Shapes.Path;
using Bitmap = System.Drawing.Bitmap;

namespace Selector
{
    public partial class MainWindow
    {
        #region Fields

        /// <summary>
        /// Twelve paths in meridian order, rebuilt by ClearScanView. GenerateScanViewData gives
        /// each one an arc whose length and colour come from a single random value.
        /// </summary>
        private Path[] MeridianPathList { get; set; }
        /// <summary>
        /// Twelve images in the same order, where index i shows data\meridian_{i+1}.png, so
        /// reordering this array changes which picture lands in which slot.
        /// </summary>
        private Image[] ImageList { get; set; }

        #region Gradient

        /// <summary>
        /// Colours are read from this image with GetPixel along its middle row, one random column
        /// per strip block.
        /// </summary>
        private Bitmap TopGradientSample { get; set; }
        /// <summary>
        /// Sampled at the same column as TopGradientSample, so each top block has a matching bottom
        /// block.
        /// </summary>
        private Bitmap BottomGradientSample { get; set; }

        #endregion

        /// <summary>
        /// These collections are cleared and refilled in place and never reassigned after the
        /// constructor, so anything bound to them keeps the same instance.
        /// </summary>
        public ObservableCollection<Classes.Patient> PatientList { get; set; }
        public ObservableCollection<Classes.SelectorScanData> ScanDataList { get; set; }
        public ObservableCollection<DateTime> ScanDateList { get; set; }
        public ObservableCollection<Classes.Medicine> ProcessList { get; set; }

        public ObservableCollection<Classes.Medicine> GardanexList { get; set; }

        /// <summary>
        /// Restarted on every keystroke and stopped in its own tick, so one lookup runs 500 ms
        /// after the last change.
        /// </summary>
        public DispatcherTimer FioFilterTimer { get; set; }

        /// <summary>
        /// Прокей для отображения градиентов
        /// </summary>
        public List<Rectangle> GradientTopResult { get; set; }

        /// <summary>
        /// Прокей для отображения градиентов
        /// </summary>
        public List<Rectangle> GradientBottomResult { get; set; }

        #endregion

        public MainWindow()
        {
            // Must come first, because ClearScanView below reads the named elements this creates.
            InitializeComponent();

            // Also creates GradientTopResult and GradientBottomResult, which are still null at
            // this point.
            ClearScanView();

            // Passes a null filter here, while later refreshes pass the FioFilterTextBox text.
            PatientList = new ObservableCollection<Classes.Patient>(Classes.Patient.GetList(null));

            ScanDataList = new ObservableCollection<Classes.SelectorScanData>();
            ScanDateList = new ObservableCollection<DateTime>();
            ProcessList = new ObservableCollection<Classes.Medicine>();
            GardanexList = new ObservableCollection<Classes.Medicine>();

            FioFilterTimer = new DispatcherTimer();
            FioFilterTimer.Interval = TimeSpan.FromMilliseconds(500); /* Задержку для фильтра ФИО сделал,
                                                                       * чтоб каждый раз одно  и тоже не мучать БД,
                                                                       * а подождать, чтоб выборка произошла
                                                                       * после ввода всего текста.
                                                                       */
            FioFilterTimer.Tick += FioFilterTimer_Tick;

            // Set last, once every collection exists, so the window's own properties are the
            // binding source.
            DataContext = this;
        }

        private void FioFilterTimer_Tick(object sender, EventArgs e)
        {
            // Stopping makes this a one-shot tick, and the next keystroke starts the timer again.
            FioFilterTimer.Stop();
            FillPatientList(Classes.Patient.GetList(FioFilterTextBox.Text));
        }

        /// <summary>
        /// Merges instead of replacing: patients already shown keep their objects and positions,
        /// those missing from list are removed, and new ones are appended. Example: shown A, B, C
        /// with list B, D gives B, D.
        /// </summary>
        private void FillPatientList(Classes.Patient[] list)
        {
            var listIds = list.Select(p => p.Id).ToList();

            // Walks backwards so that RemoveAt does not shift items that still have to be checked.
            for (int i = PatientList.Count - 1; i >= 0; i--)
            {
                if (!listIds.Contains(PatientList[i].Id))
                    PatientList.RemoveAt(i);
            }

            // Ids are taken after removal, so only patients not yet shown are added; a duplicate
            // Id inside list is not checked against the patients added in this loop.
            var loadedPatientIds = PatientList.Select(p => p.Id).ToList();

            foreach (var patient in list)
            {
                if (!loadedPatientIds.Contains(patient.Id))
                    PatientList.Add(patient);
            }
        }

        #region Events

        /// <summary>
        /// Only a true dialog result continues, and false or null leave everything unchanged.
        /// </summary>
        private void NewPatient_OnClick(object sender, RoutedEventArgs e)
        {
            var create = new ClientWindow();
            create.Owner = this;
            var result = create.ShowDialog();

            if (result != true)
                return;

            // The Guid is made here, so the Id is known before Create persists the patient.
            Classes.Patient newPatient = new Classes.Patient
            {
                Id = Guid.NewGuid(),
                Fio = create.ClientFio,
                Sex = create.ClientSex,
                BornDate = create.ClientBornDate
            };

            Classes.Patient.Create(newPatient);
            PatientList.Add(newPatient);
            // ShowScanWindow_OnClick returns early with no selection and opens the window for the
            // selected item, so the new patient must be selected first.
            PatientListBox.SelectedItem = newPatient;

            // Passes null event args, which the handler does not read.
            ShowScanWindow_OnClick(this, null);

        }
        private void RemovePatient_OnClick(object sender, RoutedEventArgs e)
        {
            // Does nothing without a selection, or unless the user answers Yes below.
            if (PatientListBox.SelectedItem == null)
                return;

            var patient = (Classes.Patient)PatientListBox.SelectedItem;
            var result = MessageBox.Show(Classes.Utils.Localization("Message_ClientRemoveText"),
               Classes.Utils.Localization("Message_ClientRemoveTitle"),
               MessageBoxButton.YesNo,
               MessageBoxImage.Question);

            if (result != MessageBoxResult.Yes)
                return;

            // Matches by Id rather than by reference and stops after the first match; Delete runs
            // before the row leaves the list.
            for (int i = 0; i < PatientList.Count; i++)
            {
                if (PatientList[i].Id == patient.Id)
                {
                    PatientList[i].Delete();
                    PatientList.RemoveAt(i);
                    break;
                }
            }
        }
        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Stop then Start restarts the 500 ms countdown, so rapid typing keeps postponing the
            // lookup.
            FioFilterTimer.Stop();
            FioFilterTimer.Start();
        }
        private void PatientList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no selection both buttons are disabled, and the two calls below clear the scan
            // list and the view.
            RemovePatientButton.IsEnabled = PatientListBox.SelectedItem != null;
            RunScanButton.IsEnabled = PatientListBox.SelectedItem != null;

            LoadPatientScanList((Classes.Patient)PatientListBox.SelectedItem);
            SetScanViewPatient((Classes.Patient)PatientListBox.SelectedItem);
        }
        private void ScanList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Cleared first, so a missing selection or a patient absent from ProcessData leaves
            // both lists empty.
            ProcessList.Clear();
            GardanexList.Clear();

            if (PatientListBox.SelectedItem == null || ScanListBox.SelectedItem == null)
                return;

            var patient = (Classes.Patient)PatientListBox.SelectedItem;
            var date = (DateTime)ScanListBox.SelectedItem;

            // Only patients with process data go on, and only this path redraws the scan view.
            if (!Classes.DbLess.ProcessData.ContainsKey(patient.Id))
                return;

            // получаем названия программ Gardanex
            var gardanexDict = Classes.DbLess.LoadProcessList(new Guid[] { new Guid("5A7C9590-15D1-4564-AA79-69005F47BC6E") });
            // получаем названия программ СЕЛЕКТОР
            var selectorDict = Classes.DbLess.LoadProcessList(new Guid[] { new Guid("b0926b50-8167-4eb9-81ee-49f20e861ad3"), new Guid("68d6aecc-d5ec-48ff-a98f-ff61dfbf6034"), new Guid("aaf1d4f8-1aac-44e3-91c3-ad925ee9687c"), new Guid("1e70698a-5738-4a01-8167-90388cea06c6"), new Guid("4ed1f13a-8808-4e79-b433-698bd6c881a9"), new Guid("ebce9afc-9110-401c-91b2-03440ccd4ef4"), new Guid("dfe5d888-84f6-4f83-ac3e-25f393779f94"), new Guid("32563b29-ec90-4769-992d-6af47f67653d"), new Guid("0fea1191-6776-4d72-9134-2f7aed5f61ed"), new Guid("cd847d39-2a91-438f-895b-5047668e5e95"), new Guid("f6321ed0-c71f-4925-b01a-26ac2577c5c3"), new Guid("8b30e398-03fa-4825-8781-621ed1cc7882"), new Guid("1af4693e-d6e9-4f69-9a21-9811cd7425da") });

            // создаем список процессов селектора выделенных пациенту
            foreach (var item in Classes.DbLess.ProcessData[patient.Id])
            {
                var producerId = new Guid("AAF1D4F8-1AAC-44E3-91C3-AD925EE9687C");/* производитель - СЕЛЕКТОР */
                // Each row holds the process Guid at index 1 and its code as a double at index 2.
                // Rows whose Guid is missing from the loaded dictionary are dropped.
                var kod = (double)(item[2]);
                if (Classes.Utils.KodFilter(kod))/* отфильтровываем процессы по значению кода */
                    continue;

                // Name, description, graph, sex and age range come from the dictionary entry; only
                // KOD and Id come from the row, and producerId is fixed by this loop.
                if (selectorDict.ContainsKey((Guid)item[1]))
                    ProcessList.Add(new Classes.Medicine
                    {
                        KOD = kod,
                        Id = (Guid)item[1],
                        producerId = producerId,
                        Name = selectorDict[(Guid)item[1]].Name,
                        Description = selectorDict[(Guid)item[1]].Description,
                        Graph = selectorDict[(Guid)item[1]].Graph,
                        Pronin_s = selectorDict[(Guid)item[1]].Pronin_s,
                        Sex = selectorDict[(Guid)item[1]].Sex,
                        AgeFrom = selectorDict[(Guid)item[1]].AgeFrom,
                        AgeTo = selectorDict[(Guid)item[1]].AgeTo
                    });
            }
            // создаем список процессов Gardanex выделенных пациенту
            foreach (var item in Classes.DbLess.GardanexData[patient.Id])
            {
                var producerId = new Guid("5A7C9590-15D1-4564-AA79-69005F47BC6E");/* производитель - Gardanex */
                var kod = (double)(item[2]);
                if (Classes.Utils.KodFilter(kod))/* отфильтровываем процессы по значению кода */
                    continue;

                // Built the same way as the loop above, but reading GardanexData and the
                // dictionary loaded for the single producer Guid.
                if (gardanexDict.ContainsKey((Guid)item[1]))
                    GardanexList.Add(new Classes.Medicine
                    {
                        KOD = kod,
                        Id = (Guid)item[1],
                        producerId = producerId,
                        Name = gardanexDict[(Guid)item[1]].Name,
                        Description = gardanexDict[(Guid)item[1]].Description,
                        Graph = gardanexDict[(Guid)item[1]].Graph,
                        Pronin_s = gardanexDict[(Guid)item[1]].Pronin_s,
                        Sex = gardanexDict[(Guid)item[1]].Sex,
                        AgeFrom = gardanexDict[(Guid)item[1]].AgeFrom,
                        AgeTo = gardanexDict[(Guid)item[1]].AgeTo
                    });
            }


            // Runs after both lists are filled and redraws the whole scan view for this patient.
            GenerateScanViewData(patient);
        }

        /// <summary>
        /// Загружает список сканирований для выбранного пациента
        /// </summary>
        /// <param name="selectedItem"></param>
        private void LoadPatientScanList(Classes.Patient selectedItem)
        {
            // Both lists are emptied even when nothing is selected, so deselecting a patient
            // clears the scan list.
            ScanDataList.Clear();
            ScanDateList.Clear();

            if (selectedItem == null)
                return;

            var scanList = Classes.SelectorScanData.GetList(selectedItem.Id);
            foreach (var item in scanList)
            {
                ScanDataList.Add(item);
                // Timestamp.Date drops the time, so two scans on one day give a single date entry,
                // kept in first-seen order.
                if (!ScanDateList.Contains(item.Timestamp.Date))
                    ScanDateList.Add(item.Timestamp.Date);
            }
        }

        private void ShowScanWindow_OnClick(object sender, RoutedEventArgs e)
        {
            if (PatientListBox.SelectedItem == null)
                return;

            // The main window stays hidden while the modal scan window is open, and the Closed
            // handler shows it again.
            Hide();

            var scan = new ScanWindow();
            scan.SetPatient((Classes.Patient)PatientListBox.SelectedItem);

            // Attached before ShowDialog, which blocks until the scan window closes.
            scan.Closed += (s, args) =>
            {
                Show();
                // Обновляем список оследних сканирований
                LoadPatientScanList((Classes.Patient)PatientListBox.SelectedItem);
            };

            scan.ShowDialog();
        }

        private void GardanexStorage_OnClick(object sender, RoutedEventArgs e)
        {
            // Uses the same hide, modal dialog and show-on-close pattern as
            // ShowScanWindow_OnClick.
            Hide();

            var gardanexStorage = new GardanexStorageWindow();
            gardanexStorage.Closed += (s, args) =>
            {
                Show();
            };

            gardanexStorage.ShowDialog();
        }

        private void Exit_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Rebuilds both element arrays on each call and removes every gradient block that
        /// GenerateScanViewData added.
        /// </summary>
        private void ClearScanView()
        {
            ImageList = new[] { MeridianImage_01, MeridianImage_02, MeridianImage_03, MeridianImage_04, MeridianImage_05, MeridianImage_06, MeridianImage_07, MeridianImage_08, MeridianImage_09, MeridianImage_10, MeridianImage_11, MeridianImage_12 };

            foreach (var image in ImageList)
            {
                image.Source = null;
            }

            MeridianPathList = new[] { MeridianCircle_01, MeridianCircle_02, MeridianCircle_03, MeridianCircle_04, MeridianCircle_05, MeridianCircle_06, MeridianCircle_07, MeridianCircle_08, MeridianCircle_09, MeridianCircle_10, MeridianCircle_11, MeridianCircle_12 };

            /* Обнуляем меридианы */
            foreach (var meridian in MeridianPathList)
            {
                meridian.Data = Geometry.Parse(string.Empty);
            }

            // Created lazily, because the constructor calls this before anything else sets them.
            if (GradientTopResult == null)
                GradientTopResult = new List<Rectangle>();

            if (GradientBottomResult == null)
                GradientBottomResult = new List<Rectangle>();

            // Removes the blocks from the canvases before clearing, which keeps each list in step
            // with its canvas.
            foreach (var item in GradientTopResult)
                LeftBlock.Children.Remove(item);

            foreach (var item in GradientBottomResult)
                RightBlock.Children.Remove(item);

            GradientTopResult.Clear();
            GradientBottomResult.Clear();
        }
        private void SetScanViewPatient(Classes.Patient p)
        {
            ClearScanView();

            if (p == null)
            {
                PatientImage.Source = null;
                return;
            }

            // Sex 1 picks m.jpg, and any other value picks w.jpg.
            PatientImage.Source = (p.Sex == 1) ? new BitmapImage(new Uri(@"/data/m.jpg", UriKind.Relative)) : new BitmapImage(new Uri(@"/data/w.jpg", UriKind.Relative));
        }

        private void GenerateScanViewData(Classes.Patient p)
        {

            // The same seed gives the same sequence of values, so selecting a patient again draws
            // the same view.
            var rnd = new Random(Classes.Utils.GetPatientHash(p));

            // Both samples are read from disk on each call; the previous ones are released first.
            TopGradientSample?.Dispose();
            BottomGradientSample?.Dispose();
            TopGradientSample = (Bitmap)System.Drawing.Image.FromFile("data\\TopGradientSample.jpg");
            BottomGradientSample = (Bitmap)System.Drawing.Image.FromFile("data\\BotomGradientSample.jpg");

            // Runs after the samples load and before drawing, and removes the previous patient's
            // blocks.
            ClearScanView();

            for (int i = 0; i < 200; i++)
            {
                // NextDouble stays below 1, so the column falls within the image width; the same
                // column is then sampled in both images at mid-height.
                var rndSamplePos = (int)(rnd.NextDouble() * (TopGradientSample.Width));
                var nextRand = rnd.NextDouble();

                var topSample = TopGradientSample.GetPixel(rndSamplePos, TopGradientSample.Height / 2);
                var bottomSample = BottomGradientSample.GetPixel(rndSamplePos, BottomGradientSample.Height / 2);

                // Each pass splits 100 units among the existing blocks plus the new one and
                // restacks the old blocks from the top. Example: with 3 blocks the share is 25,
                // the old tops are 0, 25 and 50, and the new block sits at the bottom. After 200
                // passes each block is 0.5 high.
                var partOfHeight = (100.0 / (GradientTopResult.Count + 1));

                // Both lists always grow together, so index z is valid in each.
                for (int z = 0; z < GradientTopResult.Count; z++)
                {
                    Canvas.SetTop(GradientTopResult[z], z * partOfHeight);
                    GradientTopResult[z].Height = partOfHeight;

                    Canvas.SetTop(GradientBottomResult[z], z * partOfHeight);
                    GradientBottomResult[z].Height = partOfHeight;
                }

                var newGradientTopBlock = new Rectangle();

                // The new block is anchored to the bottom edge, below the restacked ones, and is 6
                // units wide.
                Canvas.SetLeft(newGradientTopBlock, 0);
                Canvas.SetBottom(newGradientTopBlock, 0);
                newGradientTopBlock.Width = 6;
                newGradientTopBlock.Height = partOfHeight;
                newGradientTopBlock.Fill = new SolidColorBrush(Color.FromArgb(topSample.A, topSample.R, topSample.G, topSample.B));

                GradientTopResult.Add(newGradientTopBlock);
                LeftBlock.Children.Add(newGradientTopBlock);   /*добавляем на сканограмму новый блок*/

                var newGradientBottomBlock = new Rectangle();

                // Mirrors the top block, anchored to the right edge of RightBlock instead.
                Canvas.SetRight(newGradientBottomBlock, 0);
                Canvas.SetBottom(newGradientBottomBlock, 0);
                newGradientBottomBlock.Width = 6;
                newGradientBottomBlock.Height = partOfHeight;
                newGradientBottomBlock.Fill = new SolidColorBrush(Color.FromArgb(bottomSample.A, bottomSample.R, bottomSample.G, bottomSample.B));

                GradientBottomResult.Add(newGradientBottomBlock);
                RightBlock.Children.Add(newGradientBottomBlock);   /*добавляем на сканограмму новый блок*/
            }

            for (int i = 0; i < ImageList.Length; i++)
            {
                // Builds two-digit ids, so i 0 gives 01 and i 11 gives 12.
                var imgId = (i + 1).ToString().PadLeft(2, '0');
                // Index 3 gets a suffix, giving 04m for Sex 1 and 04w otherwise.
                if (i == 3)
                {
                    // 4-я картнка у нас в 2-х экземплярах: m - мужская, w - женская
                    imgId += p.Sex == 1 ? "m" : "w";
                }

                ImageList[i].Source = new BitmapImage(new Uri(String.Format(@"data\meridian_{0}.png", imgId), UriKind.Relative));
            }

            /* Компонуем меридианы */
            foreach (var meridian in MeridianPathList)
            {
                // One value per meridian sets both its colour and its arc length.
                var data = rnd.NextDouble();
                if (data >= 1.00f)
                    data = 0.99999;

                byte colorBlue;
                byte colorRed;
                byte colorGreen;
                // Four bands: dark red to red, red to blue, blue to green, green to black.
                // Opacity is fixed at 255. For example, data 0.375 gives red 127 and blue 127,
                // truncated by the byte casts.
                if (data < 0.25f)
                {
                    // Example: data 0.1 gives red 162, with green and blue at 6.
                    colorRed = (byte)(100 + (155.0f * (data / 0.25f)));
                    colorGreen = (byte)(10 - (10.0f * (data / 0.25f)));
                    colorBlue = (byte)(10 - (10.0f * (data / 0.25f)));
                }
                else if (data < 0.50f)
                {
                    colorRed = (byte)(255 - (255.0f * ((data - 0.25) / 0.25)));
                    colorGreen = 0;
                    colorBlue = (byte)(0 + (255.0f * ((data - 0.25) / 0.25)));
                }
                else if (data < 0.75f)
                {
                    // Example: data 0.6 gives green 102 and blue 153.
                    colorRed = 0;
                    colorGreen = (byte)(0 + (255.0f * ((data - 0.50) / 0.25)));
                    colorBlue = (byte)(255 - (255.0f * ((data - 0.50) / 0.25)));
                }
                else
                {
                    colorRed = 0;
                    colorGreen = (byte)(255 - (255.0f * ((data - 0.75) / 0.25)));
                    colorBlue = 0;
                }

                var radius = 4;
                // A full turn times data, so the arc length is proportional to the value.
                var angle = Math.PI * 2 * data;

                meridian.Stroke = new SolidColorBrush(Color.FromArgb(255, colorRed, colorGreen, colorBlue));

                // An arc of radius {0} starting from the top point 5,1 of a circle centred at 5,5.
                // {1} is the large-arc flag, sweep 1 runs clockwise, {2},{3} is the end point, and
                // {4} can close the figure.
                string formatString = "M5,1 A{0},{0} 0 {1} 1 {2},{3} {4}";

                // The end point is (5 + 4 sin angle, 5 − 4 cos angle), moving clockwise from the
                // top. Example: data 0.25 gives angle pi/2, end point 9.000,5.000 and large-arc
                // flag 0, which is a quarter circle. ToString follows the current culture, and
                // Replace turns a decimal comma into the point that the path syntax expects.
                var parms = new object[]
                {
                    radius,
                    (angle >= Math.PI) ? 1 : 0,
                    (5 + radius * Math.Sin(angle)).ToString("F03").Replace(",", "."),
                    (5 + radius * Math.Cos(angle + Math.PI)).ToString("F03").Replace(",", "."),
                    (data > 0.99) ? "z" : string.Empty
                };

                // Above 0.99 the z closes the path back to its start point.
                meridian.Data = Geometry.Parse(string.Format(formatString, parms));
            }

        }
    }
}
