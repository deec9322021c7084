using EvoAI;
using EvoAI.Classes;
using EvoAI.Classes.Model;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EvoAI.Tests
{
    /// <summary>
    /// Starts the stand-ins and the program once for all tests: the services on a free local port
    /// (EVOAI_SERVICES points the program at it), an MT4 installation made of the terminal stand-in
    /// (started once, as after installing, with the test experts in its data folder), settings in a
    /// fresh AppData, then the main window, waiting for the model's OnInitComplete.
    /// </summary>
    public class EvoAIFixture : IDisposable
    {
        public readonly string root = Path.Combine(Path.GetTempPath(), "evoai-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public readonly string mt4;
        public readonly string update;
        public readonly string data = Path.Combine(Path.GetDirectoryName(typeof(EvoAIFixture).Assembly.Location), "Data");
        public Model model;
        public MainWindow window;
        public MT4Manager mt4Manager;
        private HttpListener _services;
        private Lazy<bool> _downloaded;
        private Lazy<bool> _initialised;

        public EvoAIFixture()
        {
            mt4 = Path.Combine(root, "mt4");
            update = Path.Combine(root, "update");
            Directory.CreateDirectory(mt4);
            Directory.CreateDirectory(update);
            string stubs = Path.GetDirectoryName(typeof(EvoAIFixture).Assembly.Location);
            while (!Directory.Exists(Path.Combine(stubs, "stubs", "005_EvoAI")))
            {
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            }
            stubs = Path.Combine(stubs, "stubs", "005_EvoAI", "services", "data");
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _services = Services.Start("http://127.0.0.1:" + port + "/", Path.Combine(stubs, "ticks"), Path.Combine(stubs, "rates.json"), update);
            Environment.SetEnvironmentVariable("EVOAI_SERVICES", "http://127.0.0.1:" + port);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));

            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(EvoAIFixture).Assembly.Location), "terminal.exe"), Path.Combine(mt4, "terminal.exe"));
            Process.Start(new ProcessStartInfo(Path.Combine(mt4, "terminal.exe")) { UseShellExecute = false }).WaitForExit();
            string experts = GeneralUtils.GetDataPathForMT4(mt4) + "/MQL4/Experts/";
            foreach (string ea in new[] { "Test", "Test2" })
            {
                File.Copy(Path.Combine(data, "Test.mq4"), experts + ea + ".mq4");
                File.WriteAllText(experts + ea + ".ex4", "compiled " + ea);
            }

            ObjSettings settings = new ObjSettings
            {
                mt4Path = mt4, dataFolder = Path.Combine(root, "data"), dayLightSavings = "NONE",
                downloadStartDate = "2020-02-10", exportStartDate = "2020-02-10", exportEndDate = "2020-02-12",
                exportM5 = true, exportH1 = true, mt4TesterStartDate = "2020-02-10", mt4TesterEndDate = "2020-02-11",
                mt4TesterSymbol = "EURUSD", mt4TesterTimeFrame = 5, mt4TesterOptimisationType = "ONE_STAGE_100",
                mt4TesterExpertAdvisor = "Test.ex4", mt4TesterCPUCores = 2, mt4TesterRequiresInitialisation = true,
                accountCurrency = "USD", accountMargin = 500, mt4AccountBalance = 10000, accountCommission = 500
            };
            Directory.CreateDirectory(Path.Combine(root, "config", "EvoAI"));
            File.WriteAllText(Path.Combine(root, "config", "EvoAI", "Settings.json"), JsonSerializer.Serialize(settings));

            ManualResetEvent created = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                window = new MainWindow();
                created.Set();
                Application.Run(window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            created.WaitOne();
            model = Model.GetInstance();
            Wait(() => model.loaded && Field<Label>(window, "lblStatus").Text == "Ready", 60);
            mt4Manager = new MT4Manager();

            _downloaded = new Lazy<bool>(() =>
            {
                ObjHistorySymbol symbol = model.history.GetSymbolByName("EURUSD");
                model.history.DownloadSymbol(new DateTime(2020, 2, 10), false, symbol);
                Wait(() => !symbol.downloading, 300);
                return true;
            });
            _initialised = new Lazy<bool>(() =>
            {
                bool done = false;
                mt4Manager.OnInitialisationComplete += () => { done = true; };
                mt4Manager.Initialise();
                Wait(() => done, 120);
                return true;
            });
        }

        /// <summary>
        /// EURUSD's history downloaded through HistoryManager, once.
        /// </summary>
        public void Download()
        {
            Assert.True(_downloaded.Value);
        }

        /// <summary>
        /// The MT4 tester threads initialised through MT4Manager, once.
        /// </summary>
        public void Initialise()
        {
            Assert.True(_initialised.Value);
        }

        /// <summary>
        /// Generates an EA's parameter file through MT4Manager and waits for its end.
        /// </summary>
        public void GetEASettings(string ea)
        {
            Initialise();
            bool done = false;
            MT4Manager.GetEASettingsCompleteHandler handler = () => { done = true; };
            mt4Manager.OnGetEASettingsComplete += handler;
            mt4Manager.GetEASettings(ea);
            Wait(() => done, 60);
            mt4Manager.OnGetEASettingsComplete -= handler;
        }

        public void OnUI(Action action)
        {
            window.Invoke(action);
        }

        public static void Wait(Func<bool> condition, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < seconds)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition(), "timed out after " + seconds + " s");
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public void Dispose()
        {
            OnUI(() => window.Close());
            _services.Stop();
            try { Directory.Delete(root, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition("EvoAI")]
    public class EvoAICollection : ICollectionFixture<EvoAIFixture>
    {
    }
}
