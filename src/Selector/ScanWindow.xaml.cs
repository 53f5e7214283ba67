/*
 * Runs a timed, animated scan for one patient and shows its results as they arrive. A first
 * background worker loads organs and medicines from DbLess and gives each organ an 18-value graph
 * from a patient-seeded Random. It also lowers each medicine's KOD using the organ etalons. A
 * second worker then reveals the filtered medicines and organs one piece at a time, while the UI
 * thread redraws the organ chart, the meridian pie and the meridian circles. Two storyboards
 * animate a scan line and two colour markers, and a one-second timer polls the device and pauses
 * them when a sensor is not OK, which also holds the reveal. When the reveal ends, the results are
 * stored per patient and the result window opens, unless IsShutdown was set on closing.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using Selector.Classes;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using SelectorCore.Annotations;
using SelectorCore.ViewModels;
using ft;
using Patient = Selector.Classes.Patient;

namespace Selector
{
    public partial class ScanWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Command code sent to FtdiDevice.ProcessCommand on each SensorTimer tick; the DataBlock
        /// of a successful response is parsed as a DeviceStatus.
        /// </summary>
        private const byte GetDeviceStatusCommand = 7;

        /// <summary>
        /// Created in the constructor with a one-second interval and started by StartScan. It is
        /// stopped on close, on manual pause, after a failed or finished scan and after a polling
        /// error.
        /// </summary>
        private DispatcherTimer SensorTimer { get; set; }
        /// <summary>
        /// Length of one sweep of the scan line from -10 to 100; with AutoReverse a full
        /// down-and-back cycle takes twice this long.
        /// </summary>
        private readonly TimeSpan ScanLineAnimationDuration = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Time for each marker move. Every completed move adds one stripe per side, so while
        /// nothing is paused a new stripe pair appears about every half second.
        /// </summary>
        private readonly TimeSpan GradientAnimationDuration = TimeSpan.FromSeconds(0.5);

        /// <summary>
        /// Upper bound in milliseconds for the random delay before each reveal pass;
        /// Random.Next(500) yields 0 to 499.
        /// </summary>
        private readonly int ResultShowInterval = 500;

        /// <summary>
        /// Recreated by every StartScan; its DoWork fills the m_ fields below on a pool thread.
        /// </summary>
        private BackgroundWorker calcBackgroundWorker { get; set; }
        /// <summary>
        /// Created and wired in StartScan and run by the calculation worker's completion handler;
        /// its DoWork drives the step-by-step reveal.
        /// </summary>
        private BackgroundWorker resultShowWorker { get; set; }

        /// <summary>
        /// Bound through DataContext. The reveal loop fills it one item at a time on the UI thread
        /// from m_calculatedProcessList.
        /// </summary>
        public ObservableCollection<Medicine> ProcessListObservable { get; set; }
        /// <summary>
        /// Filled the same way from m_calculatedGardanexList.
        /// </summary>
        public ObservableCollection<Medicine> GardanexListObservable { get; set; }
        /// <summary>
        /// Thirteen group ids passed together to DbLess.LoadProcessList to build m_processList.
        /// </summary>
        private readonly Guid[] ProcessGroupIdList =
        {
            new Guid("b0926b50-8167-4eb9-81ee-49f20e861ad3"),
            new Guid("68d6aecc-d5ec-48ff-a98f-ff61dfbf6034"),
            new Guid("aaf1d4f8-1aac-44e3-91c3-ad925ee9687c"),
            new Guid("1e70698a-5738-4a01-8167-90388cea06c6"),
            new Guid("4ed1f13a-8808-4e79-b433-698bd6c881a9"),
            new Guid("ebce9afc-9110-401c-91b2-03440ccd4ef4"),
            new Guid("dfe5d888-84f6-4f83-ac3e-25f393779f94"),
            new Guid("32563b29-ec90-4769-992d-6af47f67653d"),
            new Guid("0fea1191-6776-4d72-9134-2f7aed5f61ed"),
            new Guid("cd847d39-2a91-438f-895b-5047668e5e95"),
            new Guid("f6321ed0-c71f-4925-b01a-26ac2577c5c3"),
            new Guid("8b30e398-03fa-4825-8781-621ed1cc7882"),
            new Guid("1af4693e-d6e9-4f69-9a21-9811cd7425da")
        };
        /// <summary>
        /// Single group id whose medicines form m_gardanexList; only these are handed to
        /// ScanResultWindow as its ProcessList.
        /// </summary>
        private readonly Guid[] GardanexGroupIdList =
        {
            new Guid("5A7C9590-15D1-4564-AA79-69005F47BC6E")
        };
        /// <summary>
        /// Three K factors per medicine, keyed by medicine id and read by CalcEtalon; the table is
        /// empty when no patient is set.
        /// </summary>
        private Dictionary<Guid, PfreeTableItem> m_pfTable;
        /// <summary>
        /// Loaded for the patient's sex. CalcOrganGraphList overwrites each organ's Graph, and
        /// these same Organ objects are drawn, stored and passed to ScanResultWindow.
        /// </summary>
        private List<Organ> m_organList;
        /// <summary>
        /// Dictionaries keyed by medicine id; CalcProcessByGraph lowers the KOD of their Medicine
        /// objects in place.
        /// </summary>
        private Dictionary<Guid, Medicine> m_processList;
        private Dictionary<Guid, Medicine> m_gardanexList;
        /// <summary>
        /// Filtered arrays from CalcProcessByGraph; only these entries appear in the on-screen
        /// lists.
        /// </summary>
        private Medicine[] m_calculatedProcessList;
        private Medicine[] m_calculatedGardanexList;

        /// <summary>
        /// Built in SetupAnimation. The scan line's paused state is what the reveal loop polls to
        /// decide whether to hold.
        /// </summary>
        private Storyboard ScanLineStoryboard { get; set; }
        private Storyboard GradientStoryboard { get; set; }
        private DoubleAnimation ScanLineAnimation { get; set; }
        private DoubleAnimation GradientTopMarkerAnimation { get; set; }
        private DoubleAnimation GradientBottomMarkerAnimation { get; set; }
        /// <summary>
        /// GradientRandom and PieRandom get the same patient-hash seed, so for a given patient each
        /// yields the same sequence on every scan.
        /// </summary>
        private Random GradientRandom { get; set; } 
        private Random PieRandom { get; set; } 
        /// <summary>
        /// Stripes stacked in LeftBlock and RightBlock. Both lists always grow together, so their
        /// counts match and GradientStoryboard_Completed indexes them with one counter.
        /// </summary>
        public List<Rectangle> GradientTopResult { get; set; }
        public List<Rectangle> GradientBottomResult { get; set; }
        /// <summary>
        /// System.Drawing bitmaps, because the colour under each marker is read with GetPixel.
        /// </summary>
        private System.Drawing.Bitmap TopGradientSample { get; set; }
        private System.Drawing.Bitmap BottomGradientSample { get; set; }

        /// <summary>
        /// Eighteen filled segments of the organ chart: 0 to 8 form the upper band and 9 to 17 the
        /// lower band, over the same nine columns.
        /// </summary>
        private Path[] GraphPathList { get; set; }
        /// <summary>
        /// Twelve arcs redrawn by CalcMeridianCircle on every organ reveal.
        /// </summary>
        private Path[] MeridianPathList { get; set; }
        /// <summary>
        /// Twelve meridian pictures whose sources are set by SetPatient.
        /// </summary>
        private Image[] ImageList { get; set; }

        /// <summary>
        /// Set only through SetPatient. Its hash seeds every Random here, its Sex picks images and
        /// DbLess data, and its Id keys the stored results.
        /// </summary>
        public Patient Patient { get; private set; }
        public SensorDataViewModel SensorData { get; set; }
        /// <summary>
        /// Set by OnClosing and read by the reveal loop on every pass and by both completion
        /// handlers; the workers are not cancelled otherwise.
        /// </summary>
        public bool IsShutdown { get; set; }

        /// <summary>
        /// Collects named XAML elements into arrays and blanks them, so no meridian picture, circle
        /// or pie sector shows before SetPatient and a scan. An error reading either packed
        /// gradient image is thrown from here.
        /// </summary>
        public ScanWindow()
        {
            InitializeComponent();
            ImageList = new[]
            {
                MeridianImage_01, MeridianImage_02, MeridianImage_03, MeridianImage_04, MeridianImage_05, MeridianImage_06, 
                MeridianImage_07, MeridianImage_08, MeridianImage_09, MeridianImage_10, MeridianImage_11, MeridianImage_12
            };
            foreach (var image in ImageList)
            {
                image.Source = null;
            }
            GraphPathList = new[]
            {
                Graph_01, Graph_02, Graph_03, Graph_04, Graph_05, Graph_06, Graph_07, Graph_08, Graph_09,
                Graph_10, Graph_11, Graph_12, Graph_13, Graph_14, Graph_15, Graph_16, Graph_17, Graph_18
            };
            MeridianPathList = new[]
            {
                MeridianCircle_01, MeridianCircle_02, MeridianCircle_03, MeridianCircle_04, MeridianCircle_05, MeridianCircle_06, 
                MeridianCircle_07, MeridianCircle_08, MeridianCircle_09, MeridianCircle_10, MeridianCircle_11, MeridianCircle_12
            };
            foreach (var path in MeridianPathList)
            {
                path.Data = Geometry.Parse(string.Empty);
            }
            // Removes any pie sectors defined in markup; CalcMeasurePie repopulates this canvas on
            // each redraw.
            NastroenieCanvas.Children.Clear();
            Patient = null;
            ProcessListObservable = new ObservableCollection<Medicine>();
            GardanexListObservable = new ObservableCollection<Medicine>();
            GradientTopResult = new List<Rectangle>();
            GradientBottomResult = new List<Rectangle>();
            // Loaded once per window. GradientStoryboard_Completed samples pixels from the middle
            // row of each image.
            TopGradientSample = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(Application.GetResourceStream(new Uri(@"pack://application:,,,/Selector;component/Data/TopGradientSample.jpg")).Stream);
            BottomGradientSample = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(Application.GetResourceStream(new Uri(@"pack://application:,,,/Selector;component/Data/BotomGradientSample.jpg")).Stream);
            SensorData = new SensorDataViewModel();
            SensorTimer = new DispatcherTimer();
            SensorTimer.Interval = TimeSpan.FromSeconds(1);
            // The tick handler needs the storyboards; StartScan starts the timer only after
            // SetupAnimation has built them.
            SensorTimer.Tick += SensorTimer_Tick;
            
            // Exposes the public collections and SensorData to the XAML bindings.
            DataContext = this;
        }
        /// <summary>
        /// Stops polling and sets IsShutdown; running workers finish their current step and then
        /// see the flag.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            SensorTimer.Stop();
            IsShutdown = true;
        }
        /// <summary>
        /// A null patient clears only the body picture and leaves the meridian images as they were.
        /// Otherwise the body picture and the twelve meridian images follow Patient.Sex, where 1
        /// selects the m variants and any other value the w ones.
        /// </summary>
        public void SetPatient(Patient p)
        {
            Patient = p;
            if (Patient == null)
            {
                PatientImage.Source = null;
                return;                
            }
            PatientImage.Source = Patient.Sex == 1
                ? new BitmapImage(new Uri(@"/data/m.jpg", UriKind.Relative))
                : new BitmapImage(new Uri(@"/data/w.jpg", UriKind.Relative));
            for (var i = 0; i < ImageList.Length; i++)
            {
                // Two-digit image number, for example i = 0 gives "01" and i = 11 gives "12".
                var name = (i + 1).ToString().PadLeft(2, '0');
                // Only the fourth image, index 3, has sex-specific files, for example "04m" giving
                // data\meridian_04m.png.
                if (i == 3)
                {
                    name += p.Sex == 1 ? "m" : "w";
                }
                ImageList[i].Source = new BitmapImage(new Uri(string.Format("data\\meridian_{0}.png", name), UriKind.Relative));
            }
        }
        /// <summary>
        /// Resets the table first, so CalcEtalon can call ContainsKey on an empty table when no
        /// patient is set. Otherwise the table comes from Patient.GetPfreeTable for the patient's
        /// age and sex.
        /// </summary>
        private void CalcPfreeTable()
        {
            m_pfTable = new Dictionary<Guid, PfreeTableItem>();
            if (Patient == null)
            {
                return;
            }
            m_pfTable = Patient.GetPfreeTable(Patient.Age, Patient.Sex);
        }
      

        #region handlers

        /// <summary>
        /// Start is disabled here and no method in this class enables it again. The calculation
        /// worker starts first; its completion handler runs on the UI thread only after this
        /// handler returns, so SetupAnimation has already built the storyboards that handler may
        /// stop.
        /// </summary>
        private void StartScan_OnClick(object sender, RoutedEventArgs e)
        {
            StartButton.IsEnabled = false;
            PauseButton.IsEnabled = true;
            calcBackgroundWorker = new BackgroundWorker();
            calcBackgroundWorker.DoWork += calcBackgroundWorker_DoWork;
            calcBackgroundWorker.RunWorkerCompleted += calcBackgroundWorker_RunWorkerCompleted;
            calcBackgroundWorker.RunWorkerAsync();
            // Only wired here; calcBackgroundWorker_RunWorkerCompleted starts it once the arrays
            // are ready.
            resultShowWorker = new BackgroundWorker();
            resultShowWorker.DoWork += resultShowWorker_DoWork;
            resultShowWorker.RunWorkerCompleted += resultShowWorker_RunWorkerCompleted;
            SetupAnimation();
            SensorTimer.Start();
        }
        /// <summary>
        /// Runs on the UI thread after the reveal ends, whether it finished or IsShutdown stopped
        /// it; a reveal that failed is shown and nothing is saved. One timestamp is shared by every
        /// record of this scan. The full loaded m_processList and m_gardanexList are saved, not
        /// just the filtered arrays.
        /// </summary>
        private void resultShowWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar is filled to Maximum whatever progress was last shown, including after an
            // early stop.
            ScanProgress.Value = ScanProgress.Maximum;
            PauseButton.IsEnabled = false;
            SensorTimer.Stop();
            // The result button is enabled only after a reveal that ended without error.
            SelectionButton.IsEnabled = e.Error == null;
            ScanLineStoryboard.Stop();
            GradientStoryboard.Stop();
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            var now = DateTime.Now;
            // Makes sure the patient's lists exist before entries are appended to them.
            if (!DbLess.ProcessData.ContainsKey(Patient.Id))
            {
                DbLess.ProcessData.Add(Patient.Id, new List<object[]>());
            }
            if (!DbLess.GardanexData.ContainsKey(Patient.Id))
            {
                DbLess.GardanexData.Add(Patient.Id, new List<object[]>());
            }
            // Stores each organ's 18-value graph under the patient and shared timestamp.
            foreach (var organ in m_organList)
            {
                SelectorScanData.Create(Patient.Id, organ.Id, organ.Graph, now);
            }
            // Process entries go both to SelectorScanProcess.Create and to in-memory
            // DbLess.ProcessData rows of patient id, medicine id, KOD and time. The KOD stored is
            // the value already lowered by CalcProcessByGraph.
            foreach (var medicine in m_processList)
            {
                SelectorScanProcess.Create(Patient.Id, medicine.Value.GroupId, medicine.Value.Id, medicine.Value.KOD, now);
                DbLess.ProcessData[Patient.Id].Add(new object[]{Patient.Id, medicine.Value.Id, medicine.Value.KOD, now});
            }
            // Gardanex entries are kept only in DbLess.GardanexData, with the same row layout.
            foreach (var medicine in m_gardanexList)
            {
                DbLess.GardanexData[Patient.Id].Add(new object[]{Patient.Id, medicine.Value.Id, medicine.Value.KOD, now});
            }

            // A closed window skips the result window, but the records above are still written.
            if (!IsShutdown)
            {
                ShowSelectorWindow(true);
            }            
        }
        private void resultShowWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, and every touch of UI objects or bound collections goes
            // through Dispatcher.Invoke, which waits for the UI thread. Seeding with the patient
            // hash makes the reveal order and delays repeat for the same patient.
            var random = new Random(Utils.GetPatientHash(Patient));
            var calculatedProcessList = new List<Medicine>(m_calculatedProcessList);
            var calculatedGardanexList = new List<Medicine>(m_calculatedGardanexList);
            var calculatedOrganList = new List<Organ>(m_organList);
            var showedOrganList = new List<Organ>();
            // Fixed denominator for progress; the working lists are copies, so removing from them
            // leaves the m_ fields intact for saving.
            var totalCount = calculatedProcessList.Count + calculatedGardanexList.Count + calculatedOrganList.Count;
            // Each pass takes at most one process entry and one Gardanex entry. Organs are
            // released in proportion to overall progress, so the organ charts finish at the same
            // moment as the lists.
            while (calculatedProcessList.Count + calculatedGardanexList.Count + calculatedOrganList.Count > 0)
            {
                // Checked before the sleep, so closing ends the loop within one pass.
                if (IsShutdown)
                    break;
                Thread.Sleep(random.Next(ResultShowInterval));
                // A paused scan line, whether paused by the user or by a sensor, skips the pass.
                // Nothing is taken, so progress holds while the loop keeps polling after each
                // sleep.
                if (Dispatcher.Invoke(() => ScanLineStoryboard.GetIsPaused()))
                    continue;
                if (calculatedProcessList.Count > 0)
                {
                    // Random pick followed by removal, so each entry is shown exactly once in a
                    // patient-seeded order.
                    var index = random.Next(0, calculatedProcessList.Count);
                    var medicine = calculatedProcessList[index];
                    calculatedProcessList.RemoveAt(index);
                    Dispatcher.Invoke(new Action(() => { ProcessListObservable.Add(medicine); }));
                }
                if (calculatedGardanexList.Count > 0)
                {
                    var index = random.Next(0, calculatedGardanexList.Count);
                    var medicine = calculatedGardanexList[index];
                    calculatedGardanexList.RemoveAt(index);
                    Dispatcher.Invoke(new Action(() => { GardanexListObservable.Add(medicine); }));
                }
                // Fraction of all items already taken out. Example: 10 process, 1 Gardanex and 20
                // organs make 31. After the first pass has taken one process and one Gardanex
                // entry, progress is 1 - 29/31 ≈ 0.065.
                var progressPercent = 1 - (double)(calculatedProcessList.Count + calculatedGardanexList.Count + calculatedOrganList.Count) / totalCount;
                var showedOrganCount = showedOrganList.Count;
                var totalOrganCount = calculatedOrganList.Count;
                // Shown plus remaining organs is constant, so the target is progress times the
                // organ total. With 20 organs and progress 0.065 the target is 1.3, and the inner
                // loop adds organs until 2 are shown.
                var targetCount = progressPercent * (showedOrganCount + totalOrganCount);
                if (showedOrganCount <= targetCount)
                {
                    // Every added organ triggers a full redraw of all three charts with every
                    // organ shown so far.
                    while (showedOrganList.Count < targetCount)
                    {
                        if (calculatedOrganList.Count == 0)
                            break;
                        var index = random.Next(0, calculatedOrganList.Count);
                        var organ = calculatedOrganList[index];
                        calculatedOrganList.RemoveAt(index);
                        showedOrganList.Add(organ);
                        Dispatcher.Invoke(new Action(() =>
                        {
                            // The copy is taken inside Invoke while the worker thread waits, so
                            // showedOrganList cannot change during ToArray.
                            var organList = showedOrganList.ToArray();
                            CalcMeasureGraph(organList);
                            CalcMeasurePie(organList);
                            CalcMeridianCircle(organList);
                        }));
                    }
                }
                // Recomputed after organs were taken so the bar includes them; it reaches Maximum
                // once all three lists are empty.
                progressPercent = 1 - (double)(calculatedProcessList.Count + calculatedGardanexList.Count + calculatedOrganList.Count) / totalCount;
                Dispatcher.Invoke(new Action(() =>
                {
                    ScanProgress.Value = ScanProgress.Maximum * progressPercent;
                }));
            }
        }
        /// <summary>
        /// Reveal starts only after calculation so it reads finished arrays. It is skipped, and the
        /// scan stopped, if the window was closed meanwhile or the calculation failed (shown).
        /// </summary>
        private void calcBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsShutdown || e.Error != null)
            {
                SensorTimer.Stop();
                PauseButton.IsEnabled = false;
                ScanLineStoryboard.Stop();
                GradientStoryboard.Stop();
                if (e.Error != null)
                    MessageBox.Show(e.Error.Message);
                return;
            }
            resultShowWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Order matters. Organs must be loaded before their graphs are generated, and both the K
        /// table and the organ graphs must exist before CalcProcessByGraph reads them through
        /// CalcEtalon. Any exception here reaches the completion handler as e.Error.
        /// </summary>
        private void calcBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadOrganList();
            m_processList = SelectProcessList(ProcessGroupIdList);
            m_gardanexList = SelectProcessList(GardanexGroupIdList);
            CalcPfreeTable();
            CalcOrganGraphList();
            m_calculatedProcessList = CalcProcessByGraph(m_processList);
            m_calculatedGardanexList = CalcProcessByGraph(m_gardanexList);
        }
        /// <summary>
        /// Lowers each medicine's KOD to the smallest etalon over all organs. This changes the
        /// shared Medicine objects, so m_processList and m_gardanexList end up holding the lowered
        /// KOD as well. Only entries with 0.02 &lt;= KOD &lt;= 0.8 are returned. An empty organ
        /// list leaves every KOD as loaded.
        /// </summary>
        private Medicine[] CalcProcessByGraph(Dictionary<Guid, Medicine> processList)
        {
            foreach (var medicine in processList)
            {
                foreach (var organ in m_organList)
                {
                    // Example: a KOD of 1.0 checked against etalons 0.5, 0.3 and 0.9 ends at 0.3,
                    // which lies in the kept range.
                    var etalon = CalcEtalon(organ.Graph, organ.Pack, medicine.Value);
                    if (medicine.Value.KOD > etalon)
                    {
                        medicine.Value.KOD = etalon;
                    }
                }
            }
            return
                processList.Where(medicine => medicine.Value.KOD >= 0.02)
                    .Where(medicine => medicine.Value.KOD <= 0.8)
                    .Select(medicine => medicine.Value)
                    .ToArray();
        }
        /// <summary>
        /// Passes the organ's Pack and Graph, the medicine's own Graph and three K factors to
        /// dcLib.CalcEtalon. The factors default to 1, 1, 1 when m_pfTable has no row for the
        /// medicine.
        /// </summary>
        private double CalcEtalon(double[] graph, double packK, Medicine medicine)
        {
            double[] pfAge = { 1, 1, 1 };
            if (m_pfTable.ContainsKey(medicine.Id))
            {
                pfAge = new[] 
                { 
                    m_pfTable[medicine.Id].K1,
                    m_pfTable[medicine.Id].K2,
                    m_pfTable[medicine.Id].K3
                };             
            }
            return dcLib.CalcEtalon(packK, graph, medicine.Graph, pfAge);
        }
        /// <summary>
        /// Sums squared differences between each half of the 18-value graph and the first nine
        /// values of B, so columns i and i + 9 are both compared with B[i]. The square root of the
        /// sum is scaled by the organ's Pack (1 for a null organ) and divided by 4.242. Example: a
        /// graph equal to B gives 0; if all 18 values are 1 above, the sum is 18 and the result is
        /// sqrt(18) / 4.242 ≈ 1.0001.
        /// </summary>
        public static double CalcOptimalK(double[] graph, Organ organ)
        {
            var result = 0d; //Оптимальная частота(функция Суммы квадратов)
            var B = new Double[] {1, 1.4, 2.1, 3, 3.6, 3.2, 2.6, 1.5, 1.2, 1, 1.4, 2.1, 3, 3.6, 3.2, 2.6, 1.5, 1.2}; //Фи(эталон)
            for (var i = 0; i < 9; i++)
            {
                var a = (graph[i] - B[i]) * (graph[i] - B[i]);
                var b = (graph[i + 9] - B[i]) * (graph[i + 9] - B[i]);
                result += a + b;
            }
            return (organ != null ? organ.Pack : 1) * Math.Sqrt(result) / 4.242;
        }
        /// <summary>
        /// Returns DbLess's dictionary, keyed by medicine id, of all medicines in the given groups.
        /// </summary>
        private Dictionary<Guid, Medicine> SelectProcessList(Guid[] groupIdList)
        {
            return DbLess.LoadProcessList(groupIdList);
        }
        /// <summary>
        /// Gives every organ 18 values in [2, 5) from a patient-seeded Random, replacing any Graph
        /// already set. A patient therefore gets the same graphs on every scan as long as the organ
        /// list and its order stay the same.
        /// </summary>
        private void CalcOrganGraphList()
        {
            var random = new Random(Utils.GetPatientHash(Patient));

            foreach (var organ in m_organList)
            {
                organ.Graph = new double[18];
                for (var i = 0; i < organ.Graph.Length; i++)
                {
                    organ.Graph[i] = 2 + 3 * random.NextDouble();
                }
            }
        }
        /// <summary>
        /// Reads Patient.Sex, so with no patient set this throws on the worker thread, and the
        /// completion handler shows the error.
        /// </summary>
        private void LoadOrganList()
        {
            m_organList = DbLess.LoadOrganList(Patient.Sex);
        }

        /// <summary>
        /// Builds and starts both storyboards. The scan line's Top runs from -10 to 100 and back,
        /// forever. Each marker slides from minus its width to a random Left in [0, 100 - width),
        /// for example 0 to 89 for a width of 10; GradientStoryboard_Completed then chains every
        /// further move.
        /// </summary>
        private void SetupAnimation()
        {
            GradientRandom = new Random(Utils.GetPatientHash(Patient));
            PieRandom = new Random(Utils.GetPatientHash(Patient));
            // Setup ScanLine 
            ScanLineAnimation = new DoubleAnimation
            {
                From = -10,
                To = 100,
                Duration = ScanLineAnimationDuration,
            };
            ScanLineStoryboard = new Storyboard();
            ScanLineStoryboard.Children.Add(ScanLineAnimation);
            ScanLineStoryboard.AutoReverse = true;
            ScanLineStoryboard.RepeatBehavior = RepeatBehavior.Forever;
            Storyboard.SetTarget(ScanLineAnimation, ScanLine);
            Storyboard.SetTargetProperty(ScanLineAnimation, new PropertyPath(TopProperty));
            ScanLineStoryboard.Begin();
            GradientTopMarkerAnimation = new DoubleAnimation
            {
                From = -(int)GradientTopMarker.Width, 
                To   = GradientRandom.Next((int)(100 - GradientTopMarker.Width)),
                Duration = GradientAnimationDuration,
            };
            GradientBottomMarkerAnimation = new DoubleAnimation
            {
                From = -(int)GradientBottomMarker.Width, 
                To   = GradientRandom.Next((int)(100 - GradientBottomMarker.Width)),
                Duration = GradientAnimationDuration,
            };
            GradientStoryboard = new Storyboard();
            GradientStoryboard.Children.Add(GradientTopMarkerAnimation);
            GradientStoryboard.Children.Add(GradientBottomMarkerAnimation);
            GradientStoryboard.AutoReverse = false;
            GradientStoryboard.Completed += GradientStoryboard_Completed;
            Storyboard.SetTarget(GradientTopMarkerAnimation, GradientTopMarker);
            Storyboard.SetTargetProperty(GradientTopMarkerAnimation, new PropertyPath(LeftProperty));
            Storyboard.SetTarget(GradientBottomMarkerAnimation, GradientBottomMarker);
            Storyboard.SetTargetProperty(GradientBottomMarkerAnimation, new PropertyPath(LeftProperty));
            GradientStoryboard.Begin();
        }

        /// <summary>
        /// Runs each time both markers arrive. It reads the colour under each marker, adds one
        /// stripe per side and starts the next move from where the markers stopped, so it repeats
        /// after every move until the storyboard is stopped.
        /// </summary>
        private void GradientStoryboard_Completed(object sender, EventArgs e)
        {
            var topMarkerPosition     = GradientTopMarkerAnimation.To;
            var bottomMarkerPosition  = GradientBottomMarkerAnimation.To;
            // The marker position is treated as a percentage of the sample's width. Example: for a
            // 200-pixel-wide sample and a marker at 40, x = 8000 / 100 = 80.
            int topColorX     = (int)(TopGradientSample.Width * topMarkerPosition.Value) / 100;
            int topColorY     = TopGradientSample.Height / 2;
            var topColor       = TopGradientSample.GetPixel(topColorX, topColorY);
            int bottomColorX  = (int)(BottomGradientSample.Width * bottomMarkerPosition.Value) / 100;
            int bottomColorY  = BottomGradientSample.Height / 2;
            var bottomColor    = BottomGradientSample.GetPixel(bottomColorX, bottomColorY); 
            // Restacks the old stripes before adding one. With n old stripes each gets height 100
            // / (n + 1) and tops 0, h, 2h and so on, while the new stripe, anchored to the bottom,
            // fills the last slot. Example: with 3 old stripes the height is 25, tops are 0, 25
            // and 50, and the new stripe sits at the bottom.
            double rectHeight = 100.0 / (GradientTopResult.Count + 1);
            for (int i = 0; i < GradientTopResult.Count; i++)
            {
                Canvas.SetTop(GradientTopResult[i], i * rectHeight);
                GradientTopResult[i].Height = rectHeight;
                Canvas.SetTop(GradientBottomResult[i], i * rectHeight);
                GradientBottomResult[i].Height = rectHeight;
            }
            var topResult = new Rectangle();
            Canvas.SetLeft(topResult, 0);
            Canvas.SetBottom(topResult, 0);
            topResult.Width = 6;
            topResult.Height = rectHeight;
            // Copies the alpha, red, green and blue channels of the System.Drawing colour into a
            // WPF colour.
            topResult.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(topColor.A, topColor.R, topColor.G, topColor.B));
            GradientTopResult.Add(topResult);
            LeftBlock.Children.Add(topResult);
            var bottomResult = new Rectangle();
            Canvas.SetRight(bottomResult, 0);
            Canvas.SetBottom(bottomResult, 0);
            bottomResult.Width = 6;
            bottomResult.Height = rectHeight;
            bottomResult.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(bottomColor.A, bottomColor.R, bottomColor.G, bottomColor.B));
            GradientBottomResult.Add(bottomResult);
            RightBlock.Children.Add(bottomResult);
            // The next move starts from the last target, so the marker moves on without jumping.
            GradientTopMarkerAnimation.From    = GradientTopMarkerAnimation.To;
            GradientTopMarkerAnimation.To      = GradientRandom.Next((int)(100 - GradientTopMarker.Width));
            GradientBottomMarkerAnimation.From = GradientBottomMarkerAnimation.To;
            GradientBottomMarkerAnimation.To   = GradientRandom.Next((int)(100 - GradientBottomMarker.Width));
            GradientStoryboard.Begin();

        }

        /// <summary>
        /// Toggles each storyboard according to its own paused state, and does nothing before the
        /// first scan. The timer is stopped while paused so SensorTimer_Tick cannot resume the
        /// animations. On resume, Stop followed by Start restarts the one-second interval.
        /// </summary>
        private void Pause_OnClick(object sender, RoutedEventArgs e)
        {
            if (ScanLineStoryboard == null || GradientStoryboard == null)
                return;
            if (ScanLineStoryboard.GetIsPaused())
            {
                ScanLineStoryboard.Resume();
            }
            else
            {
                ScanLineStoryboard.Pause();
            }
            if (GradientStoryboard.GetIsPaused())
            {
                GradientStoryboard.Resume();
                SensorTimer.Stop();
                SensorTimer.Start();
            }
            else
            {
                SensorTimer.Stop();
                GradientStoryboard.Pause();
            }
        }
        /// <summary>
        /// Closing runs OnClosing, which stops polling and sets IsShutdown.
        /// </summary>
        private void Back_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Opens the result window without the auto-start flag; its button is enabled only after a
        /// successful reveal.
        /// </summary>
        private void Selection_OnClick(object sender, RoutedEventArgs e)
        {
            ShowSelectorWindow();
        }
        #endregion
        /// <summary>
        /// Hides this window while the modal result window is open and shows it again when that
        /// closes. Only the Gardanex list is passed as ProcessList.
        /// </summary>
        private void ShowSelectorWindow(bool autoStartQuestion = false)
        {
            Hide();
            var window = new ScanResultWindow
            {
                Patient = Patient,
                OrganList = m_organList,
                ProcessList = m_gardanexList,
                AutoStart = autoStartQuestion
            };
            window.Closed += (s,args) =>
            {
                Show();
            };
            // ShowDialog blocks until the result window closes; when this is called from the
            // reveal's completion handler, that handler finishes only afterwards.
            window.ShowDialog();
        }
        
        /// <summary>
        /// Draws the organ chart from the shown organs: two polylines, the shaded area between them
        /// and 18 coloured segments. Column i sits at x = i × 11.25, so 0 to 90, and a value v at y
        /// = 90 × (1 − v / 6), so 0 maps to 90, 6 maps to 0 and 3.5 gives 37.5. Values 0 to 8 form
        /// the north curve and 9 to 17 the south curve.
        /// </summary>
        private void CalcMeasureGraph(Organ[] organList)
        {
            GraphPolyN.Points.Clear();
            GraphPolyS.Points.Clear();

            double[] graph = null;
            // A running pairwise average, not a plain mean: organs a, b and c give ((a + b) / 2 +
            // c) / 2, so later organs weigh more. The reveal loop always passes at least one
            // organ, so graph is set before use.
            foreach (var organ in organList)
            {
                if (graph == null)
                {
                    graph = new double[18];
                    organ.Graph.CopyTo(graph, 0);                    
                }
                else
                {
                    for (var j = 0; j < graph.Length; j++)
                    {
                        graph[j] = (graph[j] + organ.Graph[j]) / 2;
                    }
                }
            }

            // Formats with F03 and turns any comma into a dot, so cultures with a decimal comma
            // still produce valid path markup, where the comma separates coordinates.
            var geometry = string.Format(
                "M{0},{1}", 0,
                (90 * (1 - (graph[0] / 6))).ToString("F03").Replace(",", "."));
            for (int i = 1; i < 9; i++)
            {
                geometry += string.Format(
                    " L{0},{1}", (i * 11.25).ToString("F03").Replace(",", "."),
                    (90 * (1 - (graph[i] / 6))).ToString("F03").Replace(",", "."));
            }
            // Walks the south curve back from right to left, so the closed figure is the area
            // between the two curves.
            for (int i = 8; i >= 0; i--)
            {
                geometry += string.Format(
                    " L{0},{1}", (i * 11.25).ToString("F03").Replace(",", "."),
                    (90 * (1 - (graph[i + 9] / 6))).ToString("F03").Replace(",", "."));
            }
            Intersection.Data = Geometry.Parse(geometry + " z");

            try
            {
                var northPointList = new List<double[]>();
                var southPointList = new List<double[]>();
                var northSb = new StringBuilder();
                var southSb = new StringBuilder();
                for (int i = 0; i < 9; i++)
                {
                    // Colours swap between the bands: where the north value is larger, the upper
                    // segment is blue and the lower red, and otherwise the reverse.
                    GraphPathList[i].Fill = graph[i] > graph[i + 9]
                        ? Brushes.Blue
                        : Brushes.Red;
                    GraphPathList[i + 9].Fill = graph[i] > graph[i + 9]
                        ? Brushes.Red
                        : Brushes.Blue;
                    northPointList.Clear();
                    southPointList.Clear();
                    northSb.Clear();
                    southSb.Clear();
                    // Each segment spans half a column to each side, with edges at the midpoints
                    // between neighbouring columns carrying averaged values. Example for i = 1: x
                    // runs 5.625, 11.25, 16.875. The first and last columns have only one half,
                    // starting at x = 0 or ending at x = 90.
                    if (i == 0)
                    {
                        northPointList.Add(new[] { 0, graph[i] });
                        northPointList.Add(new[] { (i + 1) * 11.25 - 11.25 / 2, (graph[i] + graph[i + 1]) / 2 });
                        southPointList.Add(new[] { 0, graph[i + 9] });
                        southPointList.Add(new[] { (i + 1) * 11.25 - 11.25 / 2, (graph[i + 9] + graph[i + 9 + 1]) / 2 });
                    }
                    else if (i == 8)
                    {
                        northPointList.Add(new[] { i * 11.25 - 11.25 / 2, (graph[i - 1] + graph[i]) / 2 });
                        northPointList.Add(new[] { 90, graph[i] });
                        southPointList.Add(new[] { i * 11.25 - 11.25 / 2, (graph[i + 9 - 1] + graph[i + 9]) / 2 });
                        southPointList.Add(new[] { 90, graph[i + 9] });
                    }
                    else
                    {
                        northPointList.Add(new[] { i * 11.25 - 11.25 / 2, (graph[i - 1] + graph[i]) / 2 });
                        // The centre point takes the larger value of the pair for the north band
                        // and the smaller for the south band.
                        northPointList.Add(new[] { i * 11.25, Math.Max(graph[i], graph[i + 9]) });
                        northPointList.Add(new[] { (i + 1) * 11.25 - 11.25 / 2, (graph[i] + graph[i + 1]) / 2 });
                        southPointList.Add(new[] { i * 11.25 - 11.25 / 2, (graph[i + 9 - 1] + graph[i + 9]) / 2 });
                        southPointList.Add(new[] { i * 11.25, Math.Min(graph[i], graph[i + 9]) });
                        southPointList.Add(new[] { (i + 1) * 11.25 - 11.25 / 2, (graph[i + 9] + graph[i + 9 + 1]) / 2 });
                    }
                    // The north shape is closed against the top edge, y = 0, and the south shape
                    // against the bottom edge, y = 90.
                    northSb.AppendFormat(
                        "M{0},{1}", 
                        northPointList[0][0].ToString("F03").Replace(",", "."),
                        0
                    );
                    foreach (var coords in northPointList)
                    {
                        northSb.AppendFormat(
                            " L{0},{1}", 
                            coords[0].ToString("F03").Replace(",", "."),
                            (90 * (1 - (coords[1] / 6))).ToString("F03").Replace(",", ".")
                        );
                    }
                    northSb.AppendFormat(
                        " L{0},{1} z",
                         northPointList[northPointList.Count - 1][0].ToString("F03").Replace(",", "."),
                        0
                    );
                    southSb.AppendFormat(
                        "M{0},{1}",
                         southPointList[0][0].ToString("F03").Replace(",", "."),
                        90
                    );
                    foreach (var coords in southPointList)
                    {
                        southSb.AppendFormat(
                            " L{0},{1}",
                            coords[0].ToString("F03").Replace(",", "."),
                            (90 * (1 -(coords[1] / 6))).ToString("F03").Replace(",", ".")
                        );
                    }
                    southSb.AppendFormat(
                        " L{0},{1} z",
                        southPointList[southPointList.Count - 1][0].ToString("F03").Replace(",", "."),
                        90
                    );
                    GraphPathList[i].Data = Geometry.Parse(northSb.ToString());
                    GraphPathList[i + 9].Data = Geometry.Parse(southSb.ToString());
                }
            }
            catch (Exception err)
            {
                // An error while building segments is shown in two message boxes, and the
                // polylines below are still drawn.
                MessageBox.Show(err.Message);
                MessageBox.Show(err.StackTrace);
            }
            for (int i = 0; i < 9; i++)
            {
                GraphPolyN.Points.Add(new Point(i * 11.25, 90 * (1 - (graph[i] / 6))));
                GraphPolyS.Points.Add(new Point(i * 11.25, 90 * (1 - (graph[i + 9] / 6))));
            }
        }
        /// <summary>
        /// Draws each circle as an arc of radius 4 around (5, 5), starting at the top point (5, 1)
        /// and running clockwise through v × 360°. Here v is the next PieRandom value, which also
        /// sets the stroke colour.
        /// </summary>
        private void CalcMeridianCircle(Organ[] list)
        {
            foreach (var path in MeridianPathList)
            {
                var v = PieRandom.NextDouble();
                if (v >= 1)
                    v = 0.99999;
                byte r, g, b;
                // Colour ramp in four quarters: dim red rising to full red, then red to blue, blue
                // to green, and green fading to black near 1. Example: v = 0.1 gives r 162, g 6, b
                // 6.
                if (v < 0.25)
                {
                    r = (Byte)(100 + (155 * (1 / 0.25) * v));
                    g = (Byte)(10 - 10 * (1 / 0.25) * v);
                    b = (Byte)(10 - 10 * (1 / 0.25) * v);
                }
                else if (v < 0.5)
                {
                    r = (Byte)(255 - 255 * (1 / 0.25) * (v - 0.25));
                    g = 0;
                    b = (Byte)(0 + 255 * (1 / 0.25) * (v - 0.25));
                }
                else if (v < 0.75)
                {
                    r = 0;
                    g = (Byte)(0 + 255 * (1 / 0.25) * (v - 0.5));
                    b = (Byte)(255 - 255 * (1 / 0.25) * (v - 0.5));
                }
                else
                {
                    r = 0;
                    g = (Byte)(255 - 255 * (1 / 0.25) * (v - 0.75));
                    b = 0;
                }
                var radius = 4;
                // The end point is (5 + 4 sin α, 5 − 4 cos α), since cos(α + π) = −cos α. Example:
                // v = 0.25 gives α = π/2 and an end at (9, 5). The large-arc flag is set from α =
                // π on, and v above 0.99 closes the figure.
                var alpha  = 2 * Math.PI * v;
                path.Stroke = new SolidColorBrush(Color.FromArgb(255, r, g, b));
                path.Data = Geometry.Parse(string.Format(
                    "M5,1 A{0},{0} 0 {1} 1 {2},{3} {4}", radius,
                    (alpha >= Math.PI ? 1 : 0),
                    (5 + radius * Math.Sin(alpha)).ToString("F03").Replace(",", "."),
                    (5 + radius * Math.Cos(alpha + Math.PI)).ToString("F03").Replace(",", "."),
                    v > 0.99 ? "z" : string.Empty
                ));
            }
        }
        /// <summary>
        /// Builds one value per meridian of the patient's sex, then draws twelve pie sectors in
        /// GetMeridianOrder order and writes the texts of the three largest values to the nastr
        /// text block. Each meridian's graph is the running pairwise average of the shown organs
        /// linked to it, as in CalcMeasureGraph.
        /// </summary>
        private void CalcMeasurePie(Organ[] organList)
        {
            var nastr = new Dictionary<Guid, double>();
            var current = DateTime.Now;

            // Example: day 140 gives 0, which is replaced by 1; day 1 gives 139 / 365 ≈ 0.381.
            var KDen = (140 - current.DayOfYear) / 365.0;
            if (KDen == 0)
            {
                KDen = 1;
            }
            // Works out to minutes since midnight minus 240; for example 10:30 gives 630 − 240 =
            // 390.
            var KTime = 8 * 60 - (12 * 60 - (current.Hour * 60 + current.Minute));
            // Example at hour 10: 13 / 5.1 ≈ 2.55.
            var KPogoda = (current.Hour + 3) / ((current.Hour - 5) + 0.1);

            foreach (var meridian in DbLess.LoadMeridianList(Patient.Sex))
            {
                double[] graph = null;
                var meridianOrganList = DbLess.LoadMeridianOrganList(meridian.Id);
                foreach (var organ in organList)
                {
                    if (meridianOrganList.Contains(organ.Id))
                    {
                        if (graph == null)
                        {
                            graph = new double[18];
                            organ.Graph.CopyTo(graph, 0);
                        }
                        else
                        {
                            for (var j = 0; j < graph.Length; j++)
                            {
                                graph[j] = (graph[j] + organ.Graph[j]) / 2;
                            }
                        }
                    }                    
                }
                
                // A meridian with no shown organs uses a faza of 1.
                var faza = graph != null ? CalcOptimalK(graph, null) : 1;
                var chNast = faza * KDen * KTime * KPogoda / (12 * 12);
                // Since chNast contains KPogoda, this equals 144 / (faza × KDen × KTime).
                nastr.Add(meridian.Id, KPogoda / chNast);
            }

            double min = double.MaxValue, max = double.MinValue;

            foreach (var key in nastr.Keys.ToArray())
            {
                if (nastr[key] > max)
                {
                    max = nastr[key];
                }
                if (nastr[key] < min)
                {
                    min = nastr[key];
                }
            }

            // Each meridian's value is then replaced by a PieRandom draw in [0, 1); these draws
            // size the sectors and pick the texts.
            foreach (var key in nastr.Keys.ToArray())
            {
                nastr[key] = PieRandom.NextDouble();
            }

            NastroenieCanvas.Children.Clear();
            var index = 0;
            // Twelve 30° sectors, with angles measured clockwise from the top. A sector's radius
            // is 40 × value, so 0 to 40, and it is drawn from (50, 50) on the canvas. An id
            // missing from nastr leaves its slot empty.
            var step = 2 * Math.PI / 12;
            foreach (var id in GetMeridianOrder())
            {
                var s = step * (index++);
                var f = step * index;

                if (nastr.ContainsKey(id))
                {
                    var radius = 40 * nastr[id];

                    var path = new Path
                    {
                        Stroke = Brushes.LightGray,
                        StrokeThickness = 0.5,
                        Fill = GetMeridianColor(id),
                        Data = Geometry.Parse(string.Format("M0,0 L{0},{1} A{4},{5} 0 0 1 {2},{3} z",
                        (radius * Math.Sin(s)).ToString("F03").Replace(",", "."),
                        (radius * Math.Cos(s + Math.PI)).ToString("F03").Replace(",", "."),
                        (radius * Math.Sin(f)).ToString("F03").Replace(",", "."),
                        (radius * Math.Cos(f + Math.PI)).ToString("F03").Replace(",", "."),
                        (radius).ToString("F03").Replace(",", "."),
                        (radius).ToString("F03").Replace(",", ".")))
                    };
                    Canvas.SetLeft(path, 50);
                    Canvas.SetTop(path, 50);
                    NastroenieCanvas.Children.Add(path);
                }
            }
            var sb = new StringBuilder();
            // Three passes each take the largest remaining value, remove it and add the matching
            // localized text as one line.
            for (var i = 0; i < 3; i++)
            {
                var currentMax = double.MinValue;
                var currentMaxIndex = Guid.Empty;
                foreach (var key in nastr.Keys)
                {
                    if (nastr[key] > currentMax)
                    {
                        currentMax = nastr[key];
                        currentMaxIndex = key;
                    }
                }
                nastr.Remove(currentMaxIndex);
                sb.AppendLine(GetMeridianNastroenie(currentMaxIndex));
            }
            this.nastr.Text = sb.ToString();

        }
        /// <summary>
        /// Sector order and colours differ by sex. Each list must hold the twelve meridian ids that
        /// DbLess.LoadMeridianList returns for that sex.
        /// </summary>
        private Guid[] GetMeridianOrder()
        {
            if (Patient.Sex == 1)
                return new[]
                {
                    new Guid("57EB5163-1B3F-4FA7-AED3-181B98600E4F"), //Cyan
                    new Guid("74AE54D1-07C1-4910-B66B-43842B779AD0"), //Blue
                    new Guid("E98C46E8-0A71-472B-9CC5-EBF30DBBE07F"), //Yellow
                    new Guid("118C4925-A7E8-4CCC-8C51-51CE1F168621"), //Gold
                    new Guid("CAA869F5-5BD3-40D2-ABC3-0958471C6B77"), //Maroon
                    new Guid("695D5536-EA26-4AED-BADB-09069F31E749"), //Red
                    new Guid("06D0F71D-316B-4D78-B7B8-79D597DB76BE"), //Purple
                    new Guid("79B41170-9DB8-4ACB-A32A-65D84985D33D"), //SkyBlue
                    new Guid("F8672997-669D-4A6E-BA36-C1098974B074"), //Orange
                    new Guid("8C29F96C-7915-4A89-9962-EFF2042C9122"), //OrangeRed
                    new Guid("2122E985-6730-4FE6-878E-C762F04800EB"), //Green
                    new Guid("499A7D85-E731-4485-9106-3B0D4B3E2C74")//Pink
                };
            return new[]
            {
                new Guid("DC418F5C-D37D-45F4-AFD6-7BEFBB2996F0"), 
                new Guid("3330A27A-33A8-40DF-B97D-1D6A4BFEB96D"), 
                new Guid("1F01308A-4492-45C0-8203-6936BFF27391"), 
                new Guid("898A81D7-13EE-4502-84C6-DB033684F71B"), 
                new Guid("FDDAD353-CD42-475C-9C92-EE162254E386"), 
                new Guid("605A19BC-0034-4372-8892-E66C006D4D09"), 
                new Guid("1C85DF87-3C0E-411F-928C-4E8E857BBD19"), 
                new Guid("121BA782-7742-486E-9CE2-255822591125"), 
                new Guid("240C9B43-5C44-41EA-88E7-23C048508923"), 
                new Guid("3E4FEF48-B775-4BE7-AA83-EDE50AFB665D"), 
                new Guid("B7E03FA9-2922-4A8E-A2BA-DA436ABC93A2"), 
                new Guid("E156C7E5-66BA-43A1-BD0C-0E2841CFBA43")
            };
        }
        /// <summary>
        /// Maps the id at each position of either sex list to the message of the same position, 01
        /// to 12; any other id yields string.Empty.
        /// </summary>
        private string GetMeridianNastroenie(Guid meridianId)
        {
            if (meridianId == new Guid("57EB5163-1B3F-4FA7-AED3-181B98600E4F"))
                return Utils.Localization("Message_MeridianNastroenie_01");//0
            if (meridianId == new Guid("74AE54D1-07C1-4910-B66B-43842B779AD0"))
                return Utils.Localization("Message_MeridianNastroenie_02");//1
            if (meridianId == new Guid("E98C46E8-0A71-472B-9CC5-EBF30DBBE07F"))
                return Utils.Localization("Message_MeridianNastroenie_03");//2
            if (meridianId == new Guid("118C4925-A7E8-4CCC-8C51-51CE1F168621"))
                return Utils.Localization("Message_MeridianNastroenie_04");//3
            if (meridianId == new Guid("CAA869F5-5BD3-40D2-ABC3-0958471C6B77"))
                return Utils.Localization("Message_MeridianNastroenie_05");//4
            if (meridianId == new Guid("695D5536-EA26-4AED-BADB-09069F31E749"))
                return Utils.Localization("Message_MeridianNastroenie_06");//5
            if (meridianId == new Guid("06D0F71D-316B-4D78-B7B8-79D597DB76BE"))
                return Utils.Localization("Message_MeridianNastroenie_07");//6
            if (meridianId == new Guid("79B41170-9DB8-4ACB-A32A-65D84985D33D"))
                return Utils.Localization("Message_MeridianNastroenie_08");//7
            if (meridianId == new Guid("F8672997-669D-4A6E-BA36-C1098974B074"))
                return Utils.Localization("Message_MeridianNastroenie_09");//8
            if (meridianId == new Guid("8C29F96C-7915-4A89-9962-EFF2042C9122"))
                return Utils.Localization("Message_MeridianNastroenie_10");//9
            if (meridianId == new Guid("2122E985-6730-4FE6-878E-C762F04800EB"))
                return Utils.Localization("Message_MeridianNastroenie_11");//10
            if (meridianId == new Guid("499A7D85-E731-4485-9106-3B0D4B3E2C74"))
                return Utils.Localization("Message_MeridianNastroenie_12");//11
            if (meridianId == new Guid("DC418F5C-D37D-45F4-AFD6-7BEFBB2996F0"))
                return Utils.Localization("Message_MeridianNastroenie_01");//0
            if (meridianId == new Guid("3330A27A-33A8-40DF-B97D-1D6A4BFEB96D"))
                return Utils.Localization("Message_MeridianNastroenie_02");//1
            if (meridianId == new Guid("1F01308A-4492-45C0-8203-6936BFF27391"))
                return Utils.Localization("Message_MeridianNastroenie_03");//2
            if (meridianId == new Guid("898A81D7-13EE-4502-84C6-DB033684F71B"))
                return Utils.Localization("Message_MeridianNastroenie_04");//3
            if (meridianId == new Guid("FDDAD353-CD42-475C-9C92-EE162254E386"))
                return Utils.Localization("Message_MeridianNastroenie_05");//4
            if (meridianId == new Guid("605A19BC-0034-4372-8892-E66C006D4D09"))
                return Utils.Localization("Message_MeridianNastroenie_06");//5
            if (meridianId == new Guid("1C85DF87-3C0E-411F-928C-4E8E857BBD19"))
                return Utils.Localization("Message_MeridianNastroenie_07");//6
            if (meridianId == new Guid("121BA782-7742-486E-9CE2-255822591125"))
                return Utils.Localization("Message_MeridianNastroenie_08");//7
            if (meridianId == new Guid("240C9B43-5C44-41EA-88E7-23C048508923"))
                return Utils.Localization("Message_MeridianNastroenie_09");//8
            if (meridianId == new Guid("3E4FEF48-B775-4BE7-AA83-EDE50AFB665D"))
                return Utils.Localization("Message_MeridianNastroenie_10");//9
            if (meridianId == new Guid("B7E03FA9-2922-4A8E-A2BA-DA436ABC93A2"))
                return Utils.Localization("Message_MeridianNastroenie_11");//10
            if (meridianId == new Guid("E156C7E5-66BA-43A1-BD0C-0E2841CFBA43"))
                return Utils.Localization("Message_MeridianNastroenie_12");//11
            return string.Empty;
        }
        /// <summary>
        /// Gives the ids at the same position in both sex lists the same brush, matching the colour
        /// notes in GetMeridianOrder; any other id is black.
        /// </summary>
        private Brush GetMeridianColor(Guid id)
        {
            if (id == new Guid("57EB5163-1B3F-4FA7-AED3-181B98600E4F"))
                return Brushes.Cyan;
            if (id == new Guid("DC418F5C-D37D-45F4-AFD6-7BEFBB2996F0"))
                return Brushes.Cyan;
            if (id == new Guid("3330A27A-33A8-40DF-B97D-1D6A4BFEB96D"))
                return Brushes.Blue;
            if (id == new Guid("74AE54D1-07C1-4910-B66B-43842B779AD0"))
                return Brushes.Blue;
            if (id == new Guid("1F01308A-4492-45C0-8203-6936BFF27391"))
                return Brushes.Yellow;
            if (id == new Guid("E98C46E8-0A71-472B-9CC5-EBF30DBBE07F"))
                return Brushes.Yellow;
            if (id == new Guid("118C4925-A7E8-4CCC-8C51-51CE1F168621"))
                return Brushes.Goldenrod;
            if (id == new Guid("898A81D7-13EE-4502-84C6-DB033684F71B"))
                return Brushes.Goldenrod;
            if (id == new Guid("FDDAD353-CD42-475C-9C92-EE162254E386"))
                return Brushes.Maroon;
            if (id == new Guid("CAA869F5-5BD3-40D2-ABC3-0958471C6B77"))
                return Brushes.Maroon;
            if (id == new Guid("695D5536-EA26-4AED-BADB-09069F31E749"))
                return Brushes.Red;
            if (id == new Guid("605A19BC-0034-4372-8892-E66C006D4D09"))
                return Brushes.Red;
            if (id == new Guid("06D0F71D-316B-4D78-B7B8-79D597DB76BE"))
                return Brushes.Purple;
            if (id == new Guid("1C85DF87-3C0E-411F-928C-4E8E857BBD19"))
                return Brushes.Purple;
            if (id == new Guid("79B41170-9DB8-4ACB-A32A-65D84985D33D"))
                return Brushes.LightSkyBlue;
            if (id == new Guid("121BA782-7742-486E-9CE2-255822591125"))
                return Brushes.LightSkyBlue;
            if (id == new Guid("F8672997-669D-4A6E-BA36-C1098974B074"))
                return Brushes.Orange;
            if (id == new Guid("240C9B43-5C44-41EA-88E7-23C048508923"))
                return Brushes.Orange;
            if (id == new Guid("8C29F96C-7915-4A89-9962-EFF2042C9122"))
                return Brushes.OrangeRed;
            if (id == new Guid("3E4FEF48-B775-4BE7-AA83-EDE50AFB665D"))
                return Brushes.OrangeRed;
            if (id == new Guid("2122E985-6730-4FE6-878E-C762F04800EB"))
                return Brushes.Green;
            if (id == new Guid("B7E03FA9-2922-4A8E-A2BA-DA436ABC93A2"))
                return Brushes.Green;
            if (id == new Guid("499A7D85-E731-4485-9106-3B0D4B3E2C74"))
                return Brushes.DeepPink;
            if (id == new Guid("E156C7E5-66BA-43A1-BD0C-0E2841CFBA43"))
                return Brushes.DeepPink;
            return Brushes.Black;
        }
        /// <summary>
        /// Polls the device once a second. When either hand sensor reports not OK, the animations
        /// pause, and with them the reveal loop. Manual pause is then disabled until both sensors
        /// are OK again. An error is shown with the timer stopped, which runs on while the scan
        /// does.
        /// </summary>
        private void SensorTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                var response = FtdiDevice.ProcessCommand(GetDeviceStatusCommand, null, false);
                // A nonzero result code leaves the animations and the pause button unchanged until
                // the next tick.
                if (response.ResultCode != 0)
                    return;
                var status = new DeviceStatus(response.DataBlock);
                if (ScanLineStoryboard == null || GradientStoryboard == null)
                    return;
                if (status.IsSensorOk1 && status.IsSensorOk2)
                {
                    if (ScanLineStoryboard.GetIsPaused())
                    {
                        ScanLineStoryboard.Resume();
                    }
                    if (GradientStoryboard.GetIsPaused())
                    {
                        GradientStoryboard.Resume();
                    }
                    PauseButton.IsEnabled = true;
                }
                else
                {
                    if (!ScanLineStoryboard.GetIsPaused())
                    {
                        ScanLineStoryboard.Pause();
                    }
                    if (!GradientStoryboard.GetIsPaused())
                    {
                        GradientStoryboard.Pause();
                    }
                    PauseButton.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                // MessageBox.Show blocks this handler until it is dismissed; the timer is
                // restarted afterwards only while either worker is still busy.
                SensorTimer.Stop();
                MessageBox.Show(ex.Message);
                if (calcBackgroundWorker.IsBusy || resultShowWorker.IsBusy)
                    SensorTimer.Start();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the calling member's name when called with no argument;
        /// nothing happens when there are no subscribers.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
