/*
 * Holds application-wide state in one lazily created shared instance and brings it up in timed
 * stages on timer threads. The constructor reads the product version and starts a timer. After 10
 * ms, init creates the settings and exchange data; 3000 ms later, init2 creates the history,
 * license and update managers. A 250 ms poll then waits for all three to report initialised before
 * setting loaded and raising OnInitComplete on the window's thread.
 */
using System;

using System.Diagnostics;
using System.Reflection;

using Microsoft.Win32;

using System.Timers;


using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using EvoAI.Classes.Helpers;

using System.Runtime.CompilerServices;


using System.Media;
using static System.Net.Mime.MediaTypeNames;
using static EvoAI.Classes.Utils.GeneralUtils;
using EvoAI.Classes.Model;
using EvoAI.Classes.Contants;
using EvoAI.Views;

using EvoAI.Classes.Helpers.ValueObjects;

using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Text.Json;

using HtmlAgilityPack;
using System.Threading;

namespace EvoAI.Classes.Model

{
    public class Model
    {
        private static Model _instance;
        internal bool debug = false;
        /// <summary>
        /// Set when the application is closing; worker loops such as the tick export read it to
        /// stop early.
        /// </summary>
        internal bool exit = false;

        internal SettingsManager settings;
        internal MT4EASettingsManager mt4EASettings;
        internal Views.Settings viewSettings;
        internal Views.History viewHistory;
        internal Views.MT4Tester viewMT4Tester;
        internal Views.MT4Reports viewMT4Reports;

        internal event eventRaiser OnInitComplete;
        internal HistoryManager history;
        private System.Timers.Timer _delay = new System.Timers.Timer();

        internal MainWindow window;
        internal CurrencyExchange currencyExchange;
        internal LicenseManager license;

        internal bool loaded = false;
        internal int loadedPercent = 0;

        internal UpdateManager updateManager;
        internal string serviceLocation = "";
        internal string version = "";
        internal string updateVersion = "";
        internal string updateURL = "";
        internal object lockObj = new object();

        internal delegate void eventRaiser();

        /// <summary>
        /// Creates the instance on the first call and returns that same instance on later calls.
        /// </summary>
        public static Model GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Model();
            }
            return _instance;
        }

        public Model()
        {
            // The version is the product version of the executing assembly's file.
            FileVersionInfo v = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            version = v.ProductVersion;

            _delay.Interval = 10;
            _delay.Elapsed += OnDelayComplete;
            _delay.AutoReset = true;
            _delay.Enabled = true;
        }

        private void OnDelayComplete(Object source, ElapsedEventArgs e)
        {
            // Each stage disables the timer and detaches its own handler before attaching the next
            // one. This lets one timer drive every stage without an earlier handler firing again.
            _delay.Enabled = false;
            _delay.Elapsed -= OnDelayComplete;

            init();

            _delay.Interval = 3000;
            _delay.Elapsed += OnDelayComplete2;
            _delay.AutoReset = true;
            _delay.Enabled = true;
        }

        private void OnDelayComplete2(Object source, ElapsedEventArgs e)
        {
            _delay.Enabled = false;
            _delay.Elapsed -= OnDelayComplete2;

            init2();
        }

        private void init()
        {
            // The debug flag picks the development or production service base, which is then
            // passed through ServiceUrl to give serviceLocation.
            if (debug)
            {
                serviceLocation = "https://www.tradingservice.example/evoaiws/dev/";
            }
            else
            {
                serviceLocation = "https://www.tradingservice.example/evoaiws/prod/";
            }
            serviceLocation = ServiceUrl(serviceLocation);

            settings = new SettingsManager();
            mt4EASettings = new MT4EASettingsManager();
            currencyExchange = new CurrencyExchange();  
        }

        private void init2()
        {
            history = new HistoryManager();
            license = new LicenseManager();
            updateManager = new UpdateManager();


            _delay.Interval = 250;
            _delay.Elapsed += OnDelayComplete3;
            _delay.AutoReset = true;
            _delay.Enabled = true;
        }

        private void OnDelayComplete3(Object source, ElapsedEventArgs e)
        {
            // The timer keeps firing every 250 ms until the history, license and update managers
            // all report initialised.
            if (history.initialised && license.initialised && updateManager.initialised)
            {
                _delay.Enabled = false;
                _delay.Elapsed -= OnDelayComplete3;

                loaded = true;

                if (OnInitComplete != null)
                {
                    // window must already be assigned here whenever OnInitComplete has
                    // subscribers. Invoke runs those subscribers on the window's thread.
                    if (window.InvokeRequired)
                    {
                        window.Invoke(OnInitComplete);
                    }
                    else
                    {
                        OnInitComplete();
                    }
                }
            }
        }

    }
}
