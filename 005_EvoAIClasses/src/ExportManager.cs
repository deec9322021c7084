/*
 * Exports history data for a symbol to the MT4 tester history folder, and optionally to the
 * account server's history folder, through a HelperExportMT4 per symbol. MT4Export reads the MT4
 * paths and the enabled timeframes from the model's settings, skips symbols that already have a
 * running helper, and starts a new one. Each helper reports completion through a parameterless
 * event, after which MT4HelperComplete removes every helper whose complete flag is set.
 */
using EvoAI.Classes.Contants;
using EvoAI.Classes.Helpers;
using EvoAI.Classes.Model;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;

namespace EvoAI.Classes
{
    public class ExportManager
    {
        Model.Model _model = Model.Model.GetInstance();

        /// <summary>
        /// Helpers still running; an entry here blocks a second export of the same symbol.
        /// </summary>
        List<HelperExportMT4> _mt4Helpers = new List<HelperExportMT4>();

        public ExportManager()
        {
        }

        public void MT4Export(ObjHistorySymbol symbol, DateTime startDate, DateTime endDate, bool exportHst)
        {
            string mt4dataPath = GeneralUtils.GetDataPathForMT4(_model.settings.mt4Path);

            // An empty data path means MT4 could not be found, so nothing is exported.
            if (mt4dataPath == "")
            {
                return;
            }

            string historyPath = mt4dataPath + "\\tester\\history";
            string savePath = "";

            // The account server name also names the subfolder under history that receives the
            // export when exportHst is set.
            string curr = GeneralUtils.GetAccountServerMT4(_model.settings.mt4Path);

            if (exportHst)
            {
                // savePath stays empty unless exportHst is set.
                savePath = mt4dataPath + "\\history\\" + curr;
            }

            if (_mt4Helpers.Count > 0)
            {
                for (int i = 0; i < _mt4Helpers.Count; ++i)
                {
                    // A symbol already being exported is ignored rather than queued.
                    if (_mt4Helpers[i].symbol == symbol)
                    {
                        return;
                    }
                }
            }

            List<int> timeFrames = new List<int>();

            // Timeframes are added in ascending order, from M1 to MN, for each flag enabled in
            // settings; with none enabled the list is empty.
            if (_model.settings.exportM1)
            {
                timeFrames.Add(TimeFrameTypes.M1);
            }

            if (_model.settings.exportM5)
            {
                timeFrames.Add(TimeFrameTypes.M5);
            }

            if (_model.settings.exportM15)
            {
                timeFrames.Add(TimeFrameTypes.M15);
            }

            if (_model.settings.exportM30)
            {
                timeFrames.Add(TimeFrameTypes.M30);
            }

            if (_model.settings.exportH1)
            {
                timeFrames.Add(TimeFrameTypes.H1);
            }

            if (_model.settings.exportH4)
            {
                timeFrames.Add(TimeFrameTypes.H4);
            }

            if (_model.settings.exportD1)
            {
                timeFrames.Add(TimeFrameTypes.D1);
            }

            if (_model.settings.exportW1)
            {
                timeFrames.Add(TimeFrameTypes.W1);
            }

            if (_model.settings.exportMN)
            {
                timeFrames.Add(TimeFrameTypes.MN);
            }

            HelperExportMT4 helper = new HelperExportMT4();
            helper.OnComplete += MT4HelperComplete;
            // Added to the list before Execute, so a completion raised during Execute still finds
            // the helper and removes it.
            _mt4Helpers.Add(helper);
            helper.Execute(symbol, startDate, endDate, historyPath, timeFrames, exportHst, savePath, curr);
        }

        void MT4HelperComplete()
        {
            if (_mt4Helpers.Count > 0)
            {
                // The event does not say which helper finished, so all are checked; going
                // backwards keeps RemoveAt from skipping the entry after a removed one.
                for (int i = _mt4Helpers.Count - 1; i >= 0; i--)
                {
                    if (_mt4Helpers[i].complete)
                    {
                        _mt4Helpers[i].OnComplete -= MT4HelperComplete;
                        _mt4Helpers.RemoveAt(i);
                    }
                }
            }
        }
    }
}
