using EvoAI.Classes;
using EvoAI.Classes.Contants;
using EvoAI.Classes.Helpers;
using EvoAI.Classes.ValueObjects;
using EvoAI.PopupWindows;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EvoAI.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: bars and their GMT offset, MT4 initialisation, the optimisation
    /// count, the streak totals and the update check.
    /// </summary>
    [Collection("EvoAI")]
    public class FaultTests
    {
        private readonly EvoAIFixture f;

        public FaultTests(EvoAIFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void History_BarsBeginAtTheFirstTickWhenTheRangeStartsEarlier()
        {
            f.Download();
            // The history begins on Monday 2020-02-10; the range starts on the Sunday before it.
            List<ObjTimeSeriesBar> bars = JobTests.LoadBars(f.model.history.GetSymbolByName("EURUSD"), TimeFrameTypes.H1, new DateTime(2020, 2, 9), new DateTime(2020, 2, 12));
            Assert.Equal(new DateTime(2020, 2, 10), bars[0].Time);
            Assert.Equal(72, bars.Count);
        }

        [Fact]
        public void History_BarsAreShiftedOnceByTheGMTOffset()
        {
            f.Download();
            // The loaders pass the configured offset, as the report loader does.
            f.model.settings.gmtOffset = 2;
            try
            {
                List<ObjTimeSeriesBar> bars = JobTests.LoadBars(f.model.history.GetSymbolByName("EURUSD"), TimeFrameTypes.H1, new DateTime(2020, 2, 10), new DateTime(2020, 2, 12), 2);
                Assert.Equal(new DateTime(2020, 2, 10, 2, 0, 0), bars[0].Time);
            }
            finally { f.model.settings.gmtOffset = 0; }
        }

        [Fact]
        public void MT4_InitialisationIsNotRequiredOnceDone()
        {
            f.Initialise();
            Assert.False(f.mt4Manager.RequiresInitialisation());
        }

        [Fact]
        public void Update_IsNotOfferedForTheSameVersionEndingInANewline()
        {
            File.WriteAllText(Path.Combine(f.update, "version.txt"), f.model.version + "\r\n");
            UpdateManager manager = new UpdateManager();
            EvoAIFixture.Wait(() => manager.initialised, 30);
            Assert.False(manager.updateRequired);
        }

        [Fact]
        public void MT4Settings_CountEveryCombination()
        {
            List<ObjParameter> settings = new List<ObjParameter>
            {
                new ObjParameter { type = ParameterTypes.DECIMAL, key = "Lots", value = "0.1", start = "0.1", step = "0.1", stop = "0.2", optimise = true },
                new ObjParameter { type = ParameterTypes.INT, key = "Period", value = "10", start = "10", step = "5", stop = "15", optimise = true }
            };
            f.model.mt4EASettings.SaveSettings("Count.ex4", settings);
            PopupWindowMT4Settings popup = null;
            f.OnUI(() =>
            {
                popup = new PopupWindowMT4Settings();
                popup.SetupForm("Count.ex4", f.mt4Manager);
            });
            // Lots 0.1 and 0.2, Period 10 and 15.
            Assert.Equal("Optimisation Count: 4", EvoAIFixture.Field<Label>(popup, "lblOptCount").Text);
            f.OnUI(() => popup.Dispose());
        }

        [Fact]
        public void Report_AStreakAtTheEndKeepsItsTotal()
        {
            HelperLoadMT4Report helper = new HelperLoadMT4Report();
            helper.Execute(Path.Combine(f.data, "report.htm"));
            EvoAIFixture.Wait(() => helper.complete, 300);
            ObjMT4Result result = helper.result;
            // The last order, SELL 0.2 lots against by 50 points, is a losing streak of one.
            Assert.Equal(1, result.consecutiveLosses);
            Assert.Equal(-50 * result.symbol.tickValue * 0.2 - 1.0, result.consecutiveLossesValue, 6);
        }
    }
}
