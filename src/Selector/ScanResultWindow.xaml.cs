/*
 * Runs and shows a simulated test pass for a patient. A background worker first lowers each
 * remedy's ProninK to its smallest score over every organ. When that finishes, a second worker
 * picks remedies one at a time, with random pauses, and adds them to a bound list while the
 * progress bars rise. During the run, a marker hops between five canvas points. The caller must
 * set Patient, OrganList and ProcessList before a run starts. Both random sequences are seeded
 * from the patient hash, so the same patient gets the same order, pauses and marker path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using Selector.Classes;

namespace Selector
{
    /// <summary>
    /// Логика взаимодействия для ScanResultWindow.xaml
    /// </summary>
    public partial class ScanResultWindow
    {
        /// <summary>
        /// The two workers run in sequence, because the calculation worker's completion handler
        /// starts the result worker.
        /// </summary>
        private BackgroundWorker calcBackgroundWorker;
        private BackgroundWorker resultShowBackgroundWorker;

        public Patient Patient { get; set; }

        /// <summary>
        /// Calculate changes the remedies in ProcessList in place.
        /// </summary>
        public List<Organ> OrganList;
        public Dictionary<Guid, Medicine> ProcessList;
        /// <summary>
        /// The Loaded handler clears this flag after reading it, so the prompt is scheduled at most
        /// once.
        /// </summary>
        public bool AutoStart;

        private DispatcherTimer AutoStartTimer;
        private Storyboard TestStoryboard;
        private DoubleAnimation TestAnimationX;
        private DoubleAnimation TestAnimationY;
        private List<Point> TestMarkerPositionList;
        private Random TestMarkerRandom;
        /// <summary>
        /// Index of the point the marker is moving toward. Each new pick differs from it, so the
        /// marker always changes position.
        /// </summary>
        private int AnimationDestPoint;

        /// <summary>
        /// Remedies shown to the user, holding at most one per Pronin_s value from 1 to 7.
        /// </summary>
        public ObservableCollection<Medicine> ObservableProcessList { get; set; }

        public ObservableCollection<Test> ObservableTestList { get; set; }


        public ScanResultWindow()
        {
            InitializeComponent();
            // The marker stays hidden until a run starts.
            TestMarker.Opacity = 0;
            ObservableProcessList = new ObservableCollection<Medicine>();
            ObservableTestList = new ObservableCollection<Test>();
            FillTestList();
            // XAML bindings resolve against this window's two observable collections.
            DataContext = this;
            Loaded += ScanResultWindow_Loaded;
        }

        private void ScanResultWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!AutoStart) return;
            AutoStart = false;
            AutoStartTimer = new DispatcherTimer();
            // The 500 ms delay lets the window appear before the question box opens.
            AutoStartTimer.Interval = TimeSpan.FromMilliseconds(500);
            AutoStartTimer.Tick += AutoStartTimer_Tick;
            AutoStartTimer.Start();
        }

        private void AutoStartTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it fires only once, even while the message box is
            // open.
            AutoStartTimer.Stop();
            if (MessageBox.Show(Utils.Localization("Message_RunTestListText"), Title,
                                  MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                 return;
            RunTests_OnClick(this, null);
        }

        private void FillTestList()
        {
            // There are seven tests, all starting at 0. Later every test is set to the same
            // progress value.
            ObservableTestList.Add(new Test {Name = Utils.Localization("Message_Test_01"), Done = 0});
            ObservableTestList.Add(new Test {Name = Utils.Localization("Message_Test_02"), Done = 0});
            ObservableTestList.Add(new Test {Name = Utils.Localization("Message_Test_03"), Done = 0});
            ObservableTestList.Add(new Test {Name = Utils.Localization("Message_Test_04"), Done = 0});
            ObservableTestList.Add(new Test {Name = Utils.Localization("Message_Test_05"), Done = 0});
            ObservableTestList.Add(new Test {Name = Utils.Localization("Message_Test_06"), Done = 0});
            ObservableTestList.Add(new Test {Name = Utils.Localization("Message_Test_07"), Done = 0});
        }

        /// <summary>
        /// Each organ–remedy pair yields the combined-graph sum divided by the remedy's KOD, and
        /// ProninK keeps the smallest value it has held. For example, sums of 9 and 6 with a KOD of
        /// 3 give 3 and 2, so ProninK ends at 2 if it started above 2.
        /// </summary>
        public void Calculate()
        {
            foreach (var organ in OrganList)
            {
                foreach (var processItem in ProcessList)
                {
                    double CZGraphS = GetCZSumm(GetCZ_v2(organ.Graph, processItem.Value));
                    double ProninK = CZGraphS/processItem.Value.KOD;

                    if (processItem.Value.ProninK > ProninK)
                        processItem.Value.ProninK = ProninK;
                }
            }
        }

        /// <summary>
        /// Adds the organ and remedy graphs point by point over the first 18 entries and scales the
        /// sum by 1/√2, so both arrays need at least 18 elements. For example, 1 and 1 give 2/1.414
        /// ≈ 1.414.
        /// </summary>
        private double[] GetCZ_v2(double[] graph, Medicine medData)
        {
            var Output = new double[18];
            for (int i = 0; i < Output.Length; i++) Output[i] = 0;

            int pW;

            for (pW = 0; pW < 18; pW++)
            {
                Output[pW] = (graph[pW] + medData.Graph[pW])/Math.Sqrt(2.0);
            }

            return Output;
        }

        /// <summary>
        /// Sums only the first 18 entries, matching the length GetCZ_v2 returns.
        /// </summary>
        private double GetCZSumm(double[] CZGraph)
        {
            double CZGraphS = 0;

            for (var i = 0; i < 18; i++)
            {
                CZGraphS += CZGraph[i];
            }
            return CZGraphS;
        }

        private void Exit_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void RunTests_OnClick(object sender, RoutedEventArgs e)
        {
            // Nothing here re-enables the button, so each window performs a single run.
            RunTestButton.IsEnabled = false;
            SetupAnimation();

            calcBackgroundWorker = new BackgroundWorker();
            calcBackgroundWorker.DoWork += calcBackgroundWorker_DoWork;
            calcBackgroundWorker.RunWorkerCompleted += calcBackgroundWorker_RunWorkerCompleted;
            // Calculate runs off the UI thread.
            calcBackgroundWorker.RunWorkerAsync();
        }

        private void calcBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Calculate();
        }

        /// <summary>
        /// This runs only after Calculate has finished, and it starts the reveal phase.
        /// </summary>
        private void calcBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            resultShowBackgroundWorker = new BackgroundWorker();
            resultShowBackgroundWorker.DoWork += resultShowBackgroundWorker_DoWork;
            resultShowBackgroundWorker.RunWorkerCompleted += resultShowBackgroundWorker_RunWorkerCompleted;
            resultShowBackgroundWorker.RunWorkerAsync();
        }

        private void SetupAnimation()
        {
            TestMarker.Opacity = 0.5;
            // Seeding from the patient hash repeats the same marker path for the same patient.
            TestMarkerRandom = new Random(Utils.GetPatientHash(Patient));
            // Each point is the centre of a canvas element: its left and top plus half its width
            // and height.
            TestMarkerPositionList = new List<Point>
            {
                new Point(Canvas.GetLeft(Test_p1) + Test_p1.Width/2, Canvas.GetTop(Test_p1) + Test_p1.Height/2),
                new Point(Canvas.GetLeft(Test_p2) + Test_p2.Width/2, Canvas.GetTop(Test_p2) + Test_p2.Height/2),
                new Point(Canvas.GetLeft(Test_p3) + Test_p3.Width/2, Canvas.GetTop(Test_p3) + Test_p3.Height/2),
                new Point(Canvas.GetLeft(Test_p4) + Test_p4.Width/2, Canvas.GetTop(Test_p4) + Test_p4.Height/2),
                new Point(Canvas.GetLeft(Test_p5) + Test_p5.Width/2, Canvas.GetTop(Test_p5) + Test_p5.Height/2)
            };
            // The first destination is any of the five points.
            AnimationDestPoint = TestMarkerRandom.Next(TestMarkerPositionList.Count);
            var dest = TestMarkerPositionList[AnimationDestPoint];
            TestAnimationX = new DoubleAnimation
            {
                From = Canvas.GetLeft(TestMarker),
                To = dest.X - TestMarker.Width/2,
                Duration = TimeSpan.FromMilliseconds(200)
            };
            TestAnimationY = new DoubleAnimation
            {
                From = Canvas.GetTop(TestMarker),
                To = dest.Y - TestMarker.Height/2,
                Duration = TimeSpan.FromMilliseconds(200)
            };
            TestStoryboard = new Storyboard();
            TestStoryboard.Children.Add(TestAnimationX);
            TestStoryboard.Children.Add(TestAnimationY);
            TestStoryboard.AutoReverse = false;
            // The Completed handler sets up and starts the next hop, so the marker keeps moving
            // until the storyboard is stopped.
            TestStoryboard.Completed += TestStoryboard_Completed;
            Storyboard.SetTarget(TestAnimationX, TestMarker);
            Storyboard.SetTarget(TestAnimationY, TestMarker);
            Storyboard.SetTargetProperty(TestAnimationX, new PropertyPath(Canvas.LeftProperty));
            Storyboard.SetTargetProperty(TestAnimationY, new PropertyPath(Canvas.TopProperty));
            TestStoryboard.Begin();
        }

        private void TestStoryboard_Completed(object sender, EventArgs e)
        {
            // Stores the end position as the marker's own Canvas.Left and Canvas.Top.
            if (TestAnimationX.To != null)
                Canvas.SetLeft(TestMarker, TestAnimationX.To.Value);
            if (TestAnimationY.To != null)
                Canvas.SetTop(TestMarker, TestAnimationY.To.Value);
            int newDestPoint;
            // Draws again until the index differs from the current one.
            do
            {
                newDestPoint = TestMarkerRandom.Next(TestMarkerPositionList.Count);
            } while (newDestPoint == AnimationDestPoint);
            AnimationDestPoint = newDestPoint;
            var dest = TestMarkerPositionList[AnimationDestPoint];
            // Every hop after the first waits 500 ms before moving.
            TestAnimationX.BeginTime = TimeSpan.FromMilliseconds(500);
            TestAnimationY.BeginTime = TimeSpan.FromMilliseconds(500);
            // Each new hop starts where the previous one ended.
            TestAnimationX.From = TestAnimationX.To;
            TestAnimationY.From = TestAnimationY.To;
            TestAnimationX.To = dest.X - TestMarker.Width/2;
            TestAnimationY.To = dest.Y - TestMarker.Height/2;

            TestStoryboard.Begin();
        }

        private void resultShowBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This has the same seed as the marker's Random but is a separate instance, so the
            // pauses and the pick order repeat per patient.
            var random = new Random(Utils.GetPatientHash(Patient));
            var processList = new List<Medicine>(ProcessList.Values);
            while (processList.Count > 0)
            {
                // Pauses between 0 and 499 ms before each pick.
                System.Threading.Thread.Sleep(random.Next(500));
                // Picking at random and then removing means each remedy is visited exactly once.
                int index = random.Next(0, processList.Count);
                var item = processList[index];
                processList.RemoveAt(index);
                // Remedies filtered by KOD are skipped entirely, and progress is not updated for
                // them.
                if (Utils.KodFilter(item.KOD)) continue;
                // Only remedies with Pronin_s from 1 to 7 reach the list.
                if (item.Pronin_s > 0 && item.Pronin_s <= 7)
                {
                    // The bound collection is changed on the UI thread, and Invoke blocks the
                    // worker until the update is done.
                    Dispatcher.Invoke(() =>
                    {
                        bool find = false;
                        for (int i = 0; i < ObservableProcessList.Count; i++)
                        {
                            // Within a Pronin_s slot, the lower KOD wins. For example, an entry
                            // with KOD 5 is replaced by a new KOD 3 but kept against a new KOD 7.
                            // The replacement goes to the end of the list.
                            if (ObservableProcessList[i].Pronin_s == item.Pronin_s)
                            {
                                find = true;
                                if (ObservableProcessList[i].KOD > item.KOD)
                                {
                                    ObservableProcessList.RemoveAt(i);
                                    ObservableProcessList.Add(item);
                                    break;
                                }
                            }
                        }
                        // No entry with this Pronin_s exists yet, so it opens a new slot.
                        if (!find)
                        {
                            ObservableProcessList.Add(item);
                        }
                        foreach (var test in ObservableTestList)
                        {
                            // Progress is the share of remedies drawn so far. For example, with 20
                            // remedies and 5 left, it is 100 × (1 − 0.25) = 75.
                            test.SetDone((int) (100*
                                               (1 -
                                                (processList.Count/(double) ProcessList.Count))));
                        }
                    });
                }
            }
        }

        private void resultShowBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stopping the storyboard ends the hop chain, and the marker is then hidden.
            TestStoryboard.Stop();
            TestMarker.Opacity = 0;
            // Remedies skipped after the last listed one count too, so every bar ends full.
            foreach (var test in ObservableTestList)
                test.SetDone(100);
        }
    }
}
