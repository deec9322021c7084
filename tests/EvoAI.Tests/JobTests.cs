using EvoAI.Classes;
using EvoAI.Classes.Contants;
using EvoAI.Classes.Helpers;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using EvoAI.PopupWindows;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvoAI.Tests
{
    /// <summary>
    /// One test for each job of the program, run through the model and its managers against the stand-ins.
    /// </summary>
    [Collection("EvoAI")]
    public class JobTests
    {
        private readonly EvoAIFixture f;

        public JobTests(EvoAIFixture fixture)
        {
            f = fixture;
        }

        internal static List<ObjTimeSeriesBar> LoadBars(ObjHistorySymbol symbol, int tf, DateTime start, DateTime end, int offsetHours = 0)
        {
            HelperLoadTimeSeriesData helper = new HelperLoadTimeSeriesData();
            helper.Execute(symbol, tf, start, end, offsetHours);
            EvoAIFixture.Wait(() => helper.complete, 60);
            return helper.GetData();
        }

        [Fact]
        public void Start_ReachesInitCompleteAndSetsUpTheViews()
        {
            Assert.Same(f.window, f.model.window);
            Assert.True(f.model.history.initialised && f.model.license.initialised && f.model.updateManager.initialised);
            Assert.Same(f.model.history.symbols, EvoAIFixture.Field<DataGridView>(f.model.viewHistory, "symbolsGrid").DataSource);
            Assert.Same(f.model.settings, EvoAIFixture.Field<PropertyGrid>(f.model.viewSettings, "settingsGrid").SelectedObject);
            Assert.Equal(SymbolTypes.symbols.Length, f.model.history.symbols.Count);
        }

        [Fact]
        public void Settings_AreSavedAndReadBack()
        {
            f.model.settings.mt4TesterInitialisationCPUCores = 3;
            Assert.Equal(3, new SettingsManager().mt4TesterInitialisationCPUCores);
        }

        [Fact]
        public void Settings_KeepASavedZeroCommission()
        {
            f.model.settings.accountCommission = 0;
            try { Assert.Equal(0, new SettingsManager().accountCommission); }
            finally { f.model.settings.accountCommission = 500; }
        }

        [Fact]
        public void History_IsDownloadedAndBuiltIntoBars()
        {
            f.Download();
            ObjHistorySymbol symbol = f.model.history.GetSymbolByName("EURUSD");
            Assert.Equal(new DateTime(2020, 2, 10), symbol.start);
            Assert.Equal(new DateTime(2020, 2, 12), symbol.end);
            Assert.Equal(24, Directory.GetFiles(f.model.settings.dataFolder + "/history/EURUSD/2020/02/11").Length);

            List<ObjTimeSeriesBar> bars = LoadBars(symbol, TimeFrameTypes.H1, new DateTime(2020, 2, 10), new DateTime(2020, 2, 12));
            Assert.Equal(72, bars.Count);
            Assert.Equal(new DateTime(2020, 2, 10, 1, 0, 0), bars[1].Time);
            using (BinaryReader reader = new BinaryReader(File.OpenRead(f.model.settings.dataFolder + "/history/EURUSD/2020/02/10/00h_ticks.bin")))
            {
                BinaryUtils.ReadInt32(reader);
                BinaryUtils.ReadUInt32(reader);
                Assert.Equal(Math.Round(BinaryUtils.ReadUInt32(reader) * 0.00001, 5), bars[0].Open);
            }
            Assert.True(bars.All(b => b.Low <= b.Open && b.Open <= b.High && b.Low <= b.Close && b.Close <= b.High));
        }

        [Fact]
        public void Export_WritesTheMT4TickAndHistoryFiles()
        {
            f.Download();
            ObjHistorySymbol symbol = f.model.history.GetSymbolByName("EURUSD");
            string dataPath = GeneralUtils.GetDataPathForMT4(f.mt4);
            string hst = dataPath + "/history/" + GeneralUtils.GetAccountServerMT4(f.mt4) + "/EURUSD60.hst";
            // Without .hst only the tester's tick files are written.
            new ExportManager().MT4Export(symbol, new DateTime(2020, 2, 10), new DateTime(2020, 2, 12), false);
            EvoAIFixture.Wait(() => symbol.status == "EXPORT COMPLETE", 120);
            Assert.False(File.Exists(hst));
            symbol.status = "";
            new ExportManager().MT4Export(symbol, new DateTime(2020, 2, 10), new DateTime(2020, 2, 12), true);
            EvoAIFixture.Wait(() => symbol.status == "EXPORT COMPLETE", 120);

            // 3 days of a tick a minute; the H1 history has a bar an hour.
            Assert.Equal(728 + 56 * 3 * 24 * 60, new FileInfo(dataPath + "/tester/history/EURUSD60_0.fxt").Length);
            Assert.Equal(728 + 56 * 3 * 24 * 60, new FileInfo(dataPath + "/tester/history/EURUSD5_0.fxt").Length);
            Assert.Equal(148 + 60 * 72, new FileInfo(hst).Length);

            List<ObjTimeSeriesBar> bars = LoadBars(symbol, TimeFrameTypes.H1, new DateTime(2020, 2, 10), new DateTime(2020, 2, 12));
            using (BinaryReader reader = new BinaryReader(File.OpenRead(hst)))
            {
                Assert.Equal(401, reader.ReadInt32());
                reader.BaseStream.Seek(148 + 60, SeekOrigin.Begin);
                Assert.Equal(TimeUtils.ToUnixTime(new DateTime(2020, 2, 10, 1, 0, 0)), reader.ReadInt64());
                Assert.Equal(bars[1].Open, reader.ReadDouble());
                Assert.Equal(bars[1].High, reader.ReadDouble());
                Assert.Equal(bars[1].Low, reader.ReadDouble());
                Assert.Equal(bars[1].Close, reader.ReadDouble());
            }
        }

        [Fact]
        public void MT4_ThreadsAreInitialised()
        {
            f.Initialise();
            Assert.False(f.model.settings.mt4TesterRequiresInitialisation);
            for (int i = 1; i <= 2; i++)
            {
                string dataPath = GeneralUtils.GetDataPathForMT4(f.model.settings.dataFolder + "/threads/thread" + i);
                Assert.NotEqual("", GeneralUtils.GetAccountServerMT4(f.model.settings.dataFolder + "/threads/thread" + i));
                Assert.True(JunctionPoint.Exists(dataPath + "/tester/history"));
                Assert.True(File.Exists(dataPath + "/MQL4/Experts/Test.mq4"));
            }
        }

        [Fact]
        public void MT4_GeneratesTheEAParameters()
        {
            f.GetEASettings("Test.ex4");
            List<ObjParameter> parameters = GeneralUtils.GetMT4Parameters(f.model.settings.dataFolder + "/settings/Test.ini");
            Assert.Equal(new[] { "Lots", "Period", "Comment" }, parameters.Select(p => p.key));
            Assert.Equal(new[] { ParameterTypes.DECIMAL, ParameterTypes.INT, ParameterTypes.STRING }, parameters.Select(p => p.type));
            Assert.Equal(new[] { "0.1", "14", "evoai" }, parameters.Select(p => p.value));
        }

        [Fact]
        public void MT4Settings_AreEditedSavedAndANonNumberIsRefused()
        {
            f.Initialise();
            PopupWindowMT4Settings popup = null;
            f.OnUI(() =>
            {
                popup = new PopupWindowMT4Settings();
                popup.SetupForm("Test2.ex4", f.mt4Manager);
                popup.Show();
            });
            DataGridView grid = EvoAIFixture.Field<DataGridView>(popup, "eaSettingsGrid");
            EvoAIFixture.Wait(() => (int)f.window.Invoke((Func<int>)(() => grid.Rows.Count)) == 3, 60);
            f.OnUI(() =>
            {
                grid.Rows[1].Cells["value"].Value = "abc";
                grid.Rows[1].Cells["stop"].Value = "20";
                grid.Rows[1].Cells["optimise"].Value = true;
                popup.GetType().GetMethod("btnSave_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(popup, new object[] { null, EventArgs.Empty });
            });
            List<ObjParameter> saved = f.model.mt4EASettings.LoadSettings("Test2.ex4");
            Assert.Equal("0", saved[1].value);
            Assert.Equal("20", saved[1].stop);
            Assert.True(saved[1].optimise);

            string set = Path.Combine(f.root, "Test2.set");
            GeneralUtils.SaveSetFile(set, saved);
            List<ObjParameter> read = GeneralUtils.GetMT4Parameters(set);
            Assert.Equal(saved.Select(p => p.key + p.type + p.value + p.start + p.step + p.stop + p.optimise),
                read.Select(p => p.key + p.type + p.value + p.start + p.step + p.stop + p.optimise));
        }

        [Fact]
        public void Optimisation_RunsEveryCombination()
        {
            f.GetEASettings("Test.ex4");
            List<ObjParameter> settings = GeneralUtils.GetMT4Parameters(f.model.settings.dataFolder + "/settings/Test.ini");
            settings[0].optimise = true;
            settings[0].start = "0.1";
            settings[0].step = "0.1";
            settings[0].stop = "0.2";
            settings[1].optimise = true;
            settings[1].start = "10";
            settings[1].step = "5";
            settings[1].stop = "15";
            f.model.mt4EASettings.SaveSettings("Test.ex4", settings);

            HelperMT4Optimisation optimisation = new HelperMT4Optimisation();
            optimisation.Execute();
            EvoAIFixture.Wait(() => optimisation.complete, 240);
            Assert.Equal(new[] { "Lots=0.1&Period=10", "Lots=0.1&Period=15", "Lots=0.2&Period=10", "Lots=0.2&Period=15" },
                optimisation.results.Select(r => r.param).OrderBy(p => p));
            Assert.All(optimisation.results, r => Assert.Equal("EURUSD", r.symbolStr));
            // The tester is given each optimised parameter's range and flag as the EA's settings hold them.
            string set = File.ReadAllText(GeneralUtils.GetDataPathForMT4(f.model.settings.dataFolder + "/threads/thread1") + "/tester/Test.set");
            Assert.Contains("Lots,F=1\r\nLots,1=0.1\r\nLots,2=0.1\r\nLots,3=0.2\r\n", set);
        }

        [Fact]
        public void Report_IsLoadedAndScored()
        {
            HelperLoadMT4Report helper = new HelperLoadMT4Report();
            helper.Execute(Path.Combine(f.data, "report.htm"));
            EvoAIFixture.Wait(() => helper.complete, 300);
            ObjMT4Result result = helper.result;
            double tickValue = result.symbol.tickValue;
            Assert.Equal(2, result.totalTrades);
            Assert.Equal(1, result.longWins);
            Assert.Equal(1, result.shortLosses);
            Assert.Equal(2, result.spread);
            // BUY 0.1 lots up 200 points, SELL 0.2 lots against by 50 points; commission 500 x 0.01 a lot.
            Assert.Equal(200 * tickValue * 0.1 - 0.5 - 50 * tickValue * 0.2 - 1.0, result.profit, 6);
        }

        [Fact]
        public void Currencies_AreConverted()
        {
            EvoAIFixture.Wait(() => f.model.currencyExchange.GetConversion("EUR", "USD", 1) != 0, 30);
            Assert.Equal(100 / 1.0973 * 0.84715, f.model.currencyExchange.GetConversion("USD", "GBP", 100), 9);
            Assert.Equal(7.6538, f.model.currencyExchange.GetConversion("EUR", "CNH", 1), 9);
            Assert.Equal(0, f.model.currencyExchange.GetConversion("EUR", "XYZ", 1));
        }

        [Fact]
        public void Update_IsFoundAndDownloaded()
        {
            File.WriteAllText(Path.Combine(f.update, "version.txt"), "9.9.9");
            File.WriteAllText(Path.Combine(f.update, "EvoAIUpdate.exe"), "update 9.9.9");
            UpdateManager manager = new UpdateManager();
            EvoAIFixture.Wait(() => manager.initialised, 30);
            Assert.True(manager.updateRequired);
            Assert.Equal("9.9.9", f.model.updateVersion);

            bool closed = false;
            f.window.BeginInvoke((Action)(() =>
            {
                PopupWindowUpdate popup = new PopupWindowUpdate();
                popup.FormClosed += (s, e) => { closed = true; };
                popup.ShowDialog();
            }));
            EvoAIFixture.Wait(() => closed, 30);
            Assert.Equal("update 9.9.9", File.ReadAllText(Path.Combine(f.root, "config", "EvoAI", "Update", "EvoAIUpdate.exe")));
        }

        [Fact]
        public void License_ActivationIsRefused()
        {
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(log);
            try { f.model.license.Activate("user@example.com", "KEY-0001"); }
            finally { Console.SetOut(console); }
            Assert.Contains("activate.php: refused key KEY-0001 for user@example.com", log.ToString());
            Assert.Equal("", f.model.license.identifier);
            Assert.False(File.Exists(Path.Combine(f.root, "config", "EvoAI", "License.json")));
        }
    }
}
