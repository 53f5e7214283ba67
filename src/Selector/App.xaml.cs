/*
 * Starts the program by finding the first FTDI device and reading its serial number. The serial
 * keys the device link and salts the language service. Startup then sets the UI language and, when
 * a ping succeeds, refreshes Updater.exe and may hand over to it for an application update. The
 * Language property swaps the merged resource dictionary and raises the static LanguageChanged
 * event, which this class handles by saving the choice to settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Globalization;
using System.Threading;
using FTD2XX_NET;
using Selector.Classes;
using ft;
using System.Text;
using System.Net;
using Selector.Properties;

namespace Selector
{
    public partial class App
    {
        public static App Instance { get; set; }
        public static event EventHandler LanguageChanged;
        private void App_LanguageChanged(object sender, System.EventArgs e)
        {
            // Runs after every applied language switch, including the one InitLanguage makes at
            // startup, so the stored default follows the last culture set.
            Settings.Default["DefaultLanguage"] = App.Language;
            Settings.Default.Save();
        }

        /// <summary>
        /// The cultures offered in the welcome window's list, filled once in the constructor.
        /// </summary>
        public static List<CultureInfo> Languages { get; private set; }

        public App()
        {
            Instance = this;
            LanguageChanged += App_LanguageChanged;

            Languages = new List<CultureInfo>
            {
                new CultureInfo("en-US"),
                new CultureInfo("ru-RU"),
                new CultureInfo("cs-CZ"),
                new CultureInfo("es"),
                new CultureInfo("pl-PL")
            };
        }

        /// <summary>
        /// Setting a new culture loads Resources/{culture name}.xaml (ru-RU gives
        /// Resources/ru-RU.xaml, es gives Resources/es.xaml) and replaces every merged dictionary
        /// with it, so resources in any other merged dictionary are dropped too.
        /// </summary>
        public static CultureInfo Language
        {
            get { return System.Threading.Thread.CurrentThread.CurrentUICulture; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                // Setting the culture already in use does nothing: no reload and no
                // LanguageChanged event.
                if (value == System.Threading.Thread.CurrentThread.CurrentUICulture) return;

                // 1. Изменить поток приложения, как указано в свойстве.
                System.Threading.Thread.CurrentThread.CurrentUICulture = value;                

                // 2. Создаем новый словарь ресурсов со связанным ResourceDictionary.
                ResourceDictionary dict = new ResourceDictionary();
                // Assigning Source loads the dictionary at once; if that throws, the English
                // dictionary is loaded instead.
                try
                {
                    dict.Source = new Uri(String.Format("Resources/{0}.xaml", value.Name), UriKind.Relative);
                }
                catch
                {
                    dict.Source = new Uri("Resources/en-US.xaml", UriKind.Relative);   
                }                

                // 3. Заменить объект динамического ресурса в ResourceDictionary
                if (Current.Resources.MergedDictionaries.Count > 0)
                {
                    Current.Resources.MergedDictionaries.Clear();
                }
                Current.Resources.MergedDictionaries.Add(dict);

                // 4. Поднять событие, чтобы активное окно могло обновить свои динамические баннеры
                if (LanguageChanged != null)
                    LanguageChanged(Current, new EventArgs());
            }
        }



        #region main_function

        /// <summary>
        /// No device means a message and exit code 1 before any window opens. Otherwise language,
        /// network check, language service and update checks run in that order. If an application
        /// update is accepted and Updater.exe starts, the program exits with code 0 and the welcome
        /// window never opens.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {           
            // The wait and update windows shown here must not end the program when they close.
            ShutdownMode = ShutdownMode.OnExplicitShutdown;
            var deviceSerial = InitDevice();            
            if (String.IsNullOrEmpty(deviceSerial))
            {
                MessageBox.Show("Device not found");
                Shutdown(1);
                
            }
            else
            {
                InitLanguage();
                bool useInternet = IsInternetConnection();
                // The service gets the device serial as its encryption salt and the ping result as
                // its UseInternet flag.
                InitLanguageService(deviceSerial, useInternet);
                if (useInternet)
                {
                    CheckUpdaterVersion();
                    if (CheckAppVersionUpdate())
                    {
                        Shutdown(0);
                        return;
                    }
                }


                // Switched back only now, so closing the last window ends the program.
                ShutdownMode = ShutdownMode.OnLastWindowClose;
                this.StartupUri = new Uri("WelcomeWindow.xaml", UriKind.Relative);
            }

        }

        private void App_OnExit(object sender, ExitEventArgs e)
        {
            FtdiDevice.Close();
        }

        #endregion

        #region check
        /// <summary>
        /// Pings the address in the InternetCheckAddress app setting with a 5000 ms timeout. Only a
        /// Success reply gives true; a missing or unparsable address, a ping error or any other
        /// status gives false.
        /// </summary>
        public bool IsInternetConnection()
        {
            try
            {
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();

                var reply = ping.Send(IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["InternetCheckAddress"]), 5000);

                if(reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    return true;
            }
            catch
            {
                return false;
            }

            return false;
        }
        #endregion

        #region init
        /// <summary>
        /// If the saved default language can't be loaded, the default language id is downloaded,
        /// made the default and loaded again. The outcome of that second load is not checked, and
        /// true is returned on every path that returns.
        /// </summary>
        private bool InitLanguageService(string serial, bool useInternet = true)
        {
            LanguageServiceInstanse.UseInternet = useInternet;
            LanguageServiceInstanse.EncryptionSalt = serial;

            if (!LanguageServiceInstanse.LoadDefaultLanguage())
            {
                LanguageServiceInstanse.DownloadLanguage(LanguageServiceInstanse.DefaultLanguageId);
                LanguageServiceInstanse.MakeDefaultLanguage(LanguageServiceInstanse.DefaultLanguageId);
                LanguageServiceInstanse.LoadDefaultLanguage();
            }

            return true;
        }

        private void InitLanguage()
        {
            // Setting Language here raises LanguageChanged, which saves it back to settings. A
            // culture with an empty Name, such as the invariant culture, counts as unset and
            // Utils.SetupLanguage picks one instead.
            Language = Selector.Properties.Settings.Default.DefaultLanguage;
            if (String.IsNullOrEmpty(Language.Name))
                Language = Utils.SetupLanguage();
        }

        /// <summary>
        /// Returns null when no device is listed. With several devices, only the first is used.
        /// </summary>
        string InitDevice()
        {
            // Initialize device
            FtdiDevice.Initialize();

            FTDI.FT_DEVICE_INFO_NODE[] deviceList = FtdiDevice.GetAvailableDeviceList();
            if (deviceList.Length == 0)
                return null;
            FtdiDevice.SetDevice(deviceList[0]);

            // Connect to device
            FtdiDevice.Open();

            //get salt
            FtdiDevice.SendCommand(2, null, false); // protocol version
            // The protocol-version reply is read and not used, keeping each command paired with
            // its read.
            FtdiDevice.ReadCommand();
            FtdiDevice.SendCommand(3, null, false); // serial number
            Packet serialPacket = FtdiDevice.ReadCommand();
            // The raw serial bytes become the AES key and, decoded as ASCII, the returned serial.
            FtdiDevice.SetAesKey(serialPacket.DataBlock);

            return Encoding.ASCII.GetString(serialPacket.DataBlock);
        }
        #endregion

        #region check_for_update

        /// <summary>
        /// A missing local Updater.exe counts as version 0.1, so any higher published version
        /// triggers a download. Errors from the request, version parsing, download or file copy end
        /// the method silently.
        /// </summary>
        private static void CheckUpdaterVersion()
        {
            // get updater version
            var curExecFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (curExecFolder == null)
            {
                MessageBox.Show("Unable to load executing assembly", "Exception", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            string updatePath = System.IO.Path.Combine(curExecFolder, "Updater.exe");
            var currentUpdaterVersion = System.IO.File.Exists(updatePath) ? System.Reflection.AssemblyName.GetAssemblyName(updatePath).Version : new Version(0, 1);

            // get latest updater version
            var request = WebRequest.Create("http://updates.example/Release/selector/Updater/updater.ver");
            Version latestUpdaterVersion;

            // An update host that is down or answers something else skips the update.
            try
            {
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    // Example: a published 1.4 against a local 1.3 goes on to download
                    // Updater_1.4.exe, since ToString(2) keeps only major and minor. A published
                    // 1.3 returns here.
                    latestUpdaterVersion = new Version(reader.ReadToEnd());

                    // do not check if file same
                    if (latestUpdaterVersion <= currentUpdaterVersion)
                        return;
                }

                // download latest updater (over TLS: it is run later)
                var tempUpdaterPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetTempFileName());

                // GetTempFileName already returns a full path and creates an empty file there, so
                // Combine yields that path and the download overwrites it.
                using (var updateDownload = new WebClient())
                    updateDownload.DownloadFile(string.Format("https://updates.example/Release/selector/Updater/Updater_{0}.exe", latestUpdaterVersion.ToString(2)),
                                                tempUpdaterPath);

                //update self-updater
                System.IO.File.Copy(tempUpdaterPath, updatePath, true);
                System.IO.File.Delete(tempUpdaterPath);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Returns true only when a newer version is published, the user accepts it in
        /// UpdateInfoWindow and Updater.exe starts. The caller then shuts down.
        /// </summary>
        private static bool CheckAppVersionUpdate()
        {
            var curAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            var currentApplicationVersion = curAssembly.GetName().Version;
            var webrequest = WebRequest.Create("http://updates.example/Release/selector/Updater/assembly.ver");
            // An update host that is down or answers something else offers no update.
            try
            {
                using (WebResponse webResponse = webrequest.GetResponse())
                using (Stream stream = webResponse.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    var latestApplicationVersion = new Version(reader.ReadToEnd());

                    // do not check if file same
                    if (latestApplicationVersion <= currentApplicationVersion)
                        return false;

                    var win = new UpdateInfoWindow(latestApplicationVersion);

                    bool? res = win.ShowDialog();
                    // Anything but true, from Cancel or from closing the window, declines the
                    // update.
                    if (res == null || (bool)!res)
                        return false;
                }
            }
            catch
            {
                return false;
            }


            var startInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName =
                    System.IO.Path.Combine(System.IO.Path.GetDirectoryName(curAssembly.Location),
                                           "Updater.exe"),
                WorkingDirectory = System.IO.Path.GetDirectoryName(curAssembly.Location),
                UseShellExecute = true
            };
            // Updater.exe is missing when its download failed: the program goes on without the update.
            try
            {
                System.Diagnostics.Process.Start(startInfo);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(ex.Message, "Exception", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;                                           
        }
        #endregion

    }
}
