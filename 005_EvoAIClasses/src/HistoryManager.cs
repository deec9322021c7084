/*
 * Discovers, per trading symbol, which days of stored history exist on disk, and tracks when every
 * symbol has finished its own initialisation. Initialise rebuilds symbols from
 * SymbolTypes.symbols. InitialiseSymbol then makes sure each symbol has a folder under
 * <dataFolder>\history, scans its year\month\day subfolders from both ends to set start, end and
 * days, and calls the symbol's init after hooking OnInitialised. Each raised OnInitialised lands
 * in SymbolInitialised, which counts completions, pushes the model's loadedPercent up and sets
 * initialised once the count reaches the list size. DownloadSymbol hands a symbol to
 * HelperTickDownload for the range up to yesterday.
 */
using EvoAI.Classes.Contants;
using EvoAI.Classes.Helpers;
using EvoAI.Classes.Model;
using EvoAI.Classes.ValueObjects;
using EvoAI.PopupWindows;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace EvoAI.Classes
{
    public class HistoryManager
    {
        /// <summary>
        /// Holds one entry per SymbolTypes.symbols element, in the same order; it is a BindingList
        /// so bound controls see Initialise clearing and refilling it.
        /// </summary>
        public BindingList<ObjHistorySymbol> symbols = new BindingList<ObjHistorySymbol>();

        private Model.Model _model = Model.Model.GetInstance();
        /// <summary>
        /// Counts the symbols that have raised OnInitialised; SymbolInitialised compares it with
        /// symbols.Count to compute progress and to set _initialised.
        /// </summary>
        private int _initialisedCnt = 0;
        private bool _initialised = false;

        public bool initialised
        {
            get { return _initialised; }
        }

        /// <summary>
        /// Creates the history folder before Initialise scans it, so a first run starts from an
        /// empty tree.
        /// </summary>
        public HistoryManager()
        {
            CreateBaseFolder();
            Initialise();
        }

        /// <summary>
        /// All symbols are added before any is initialised, so symbols.Count is already final when
        /// SymbolInitialised divides by it, even if a symbol raises OnInitialised from inside init.
        /// </summary>
        public void Initialise()
        {
            symbols.Clear();
            for (int s = 0; s < SymbolTypes.symbols.Length; s++)
            {
                ObjHistorySymbol tmpsymbol = new ObjHistorySymbol(SymbolTypes.symbols[s]);
                symbols.Add(tmpsymbol);
            }

            for (int s = 0; s < symbols.Count; s++)
            {
                InitialiseSymbol(symbols[s]);
            }

        }

        /// <summary>
        /// With a dataFolder of C:\EvoAI this gives C:\EvoAI\history; every per-symbol path below
        /// is built by appending \&lt;name&gt;\&lt;year&gt;\&lt;month&gt;\&lt;day&gt;.
        /// </summary>
        private string GetBaseFolder()
        {
            return _model.settings.dataFolder + "\\history";
        }

        private void CreateBaseFolder()
        {
            string baseFolder = GetBaseFolder();
            if (!Directory.Exists(baseFolder))
            {
                Directory.CreateDirectory(baseFolder);
            }
        }

        /// <summary>
        /// Expects history laid out as &lt;name&gt;\&lt;year&gt;\&lt;month&gt;\&lt;day&gt;\files. A
        /// day counts only when its folder holds at least one file: the first such day found in
        /// ascending order becomes start, and the first found in descending order becomes end. A
        /// symbol with no such day keeps whatever start, end and days it already had, and init
        /// still runs.
        /// </summary>
        public void InitialiseSymbol( ObjHistorySymbol symbol)
        {
            bool tmpExists = true;
            if (!Directory.Exists(GetBaseFolder() + "\\" + symbol.name))
            {
                Directory.CreateDirectory(GetBaseFolder() + "\\" + symbol.name);
            }

            string[] tmpSymbolYears = Directory.GetDirectories(GetBaseFolder() + "\\" + symbol.name);
            // Sorting compares folder names as strings, so months and days must be zero-padded to
            // sort by date: "9" sorts after "10", while "09" sorts before it.
            Array.Sort(tmpSymbolYears);
            int tmpStartYear = -1;
            int tmpStartMonth = -1;
            int tmpStartDay = -1;
            bool tmpFoundStart = false;
            for (int i = 0; i < tmpSymbolYears.Length; i++)
            {
                // Convert.ToInt32 throws FormatException for a non-numeric folder name, and that
                // exception propagates out of InitialiseSymbol; the range check below only skips
                // numeric names outside the range.
                int tmpYear = Convert.ToInt32(Path.GetFileName(tmpSymbolYears[i]));
                // Only years 1951 to 2999 are scanned; months must be 1 to 12 and days 1 to 31.
                if ((tmpYear > 1950) && (tmpYear < 3000))
                {
                    tmpStartYear = tmpYear;
                    string[] tmpSymbolMonths = Directory.GetDirectories(GetBaseFolder() + "\\" + symbol.name + "\\" + tmpStartYear.ToString());
                    Array.Sort(tmpSymbolMonths);
                    for (int m = 0; m < tmpSymbolMonths.Length; m++)
                    {
                        string tmpMonth = Path.GetFileName(tmpSymbolMonths[m]);
                        int tmpIntMonth = Convert.ToInt32(tmpMonth);
                        if ((tmpIntMonth >= 1) && (tmpIntMonth <= 12))
                        {
                            string[] tmpSymbolDays = Directory.GetDirectories(GetBaseFolder() + "\\" + symbol.name + "\\" + tmpStartYear.ToString() + "\\" + tmpMonth);
                            Array.Sort(tmpSymbolDays);
                            for (int d = 0; d < tmpSymbolDays.Length; d++)
                            {
                                string tmpDay = Path.GetFileName(tmpSymbolDays[d]);
                                int tmpIntDay = Convert.ToInt32(tmpDay);
                                if ((tmpIntDay >= 1 && tmpIntDay <= 31))
                                {
                                    string[] tmpFiles = Directory.GetFiles(GetBaseFolder() + "\\" + symbol.name + "\\" + tmpStartYear.ToString() + "\\" + tmpMonth + "\\" + tmpDay);
                                    if (tmpFiles.Length > 0)
                                    {
                                        tmpStartMonth = tmpIntMonth;
                                        tmpStartDay = tmpIntDay;
                                        tmpFoundStart = true;
                                        // Once a non-empty day is found, this break and the flag
                                        // checks after each outer loop unwind all three loops.
                                        break;
                                    }
                                }
                            }
                            if (tmpFoundStart)
                            {
                                break;
                            }
                        }

                        if (tmpFoundStart)
                        {
                            break;
                        }

                    }
                }
                if (tmpFoundStart)
                {
                    break;
                }
            }

            if (tmpFoundStart)
            {
                // The day range check does not look at the month, so a folder such as 02\30 passes
                // it but makes this constructor throw ArgumentOutOfRangeException.
                symbol.start = new DateTime(tmpStartYear, tmpStartMonth, tmpStartDay);
            }

            int tmpEndYear = -1;
            int tmpEndMonth = -1;
            int tmpEndDay = -1;
            // The same flag is reused for the end scan, which walks years, months and days in
            // descending order.
            tmpFoundStart = false;
            for (int i = tmpSymbolYears.Length - 1; i >= 0; i--)
            {
                int tmpYear = Convert.ToInt32(Path.GetFileName(tmpSymbolYears[i]));
                if ((tmpYear > 1950) && (tmpYear < 3000))
                {
                    tmpEndYear = tmpYear;
                    string[] tmpSymbolMonths = Directory.GetDirectories(GetBaseFolder() + "\\" + symbol.name + "\\" + tmpEndYear.ToString());
                    Array.Sort(tmpSymbolMonths);
                    for (int m = tmpSymbolMonths.Length - 1; m >= 0; m--)
                    {
                        string tmpMonth = Path.GetFileName(tmpSymbolMonths[m]);
                        int tmpIntMonth = Convert.ToInt32(tmpMonth);
                        if ((tmpIntMonth >= 1) && (tmpIntMonth <= 12))
                        {
                            string[] tmpSymbolDays = Directory.GetDirectories(GetBaseFolder() + "\\" + symbol.name + "\\" + tmpEndYear.ToString() + "\\" + tmpMonth);
                            Array.Sort(tmpSymbolDays);
                            for (int d = tmpSymbolDays.Length - 1; d >= 0; d--)
                            {
                                string tmpDay = Path.GetFileName(tmpSymbolDays[d]);
                                int tmpIntDay = Convert.ToInt32(tmpDay);
                                if ((tmpIntDay >= 1 && tmpIntDay <= 31))
                                {
                                    string[] tmpFiles = Directory.GetFiles(GetBaseFolder() + "\\" + symbol.name + "\\" + tmpEndYear.ToString() + "\\" + tmpMonth + "\\" + tmpDay);
                                    if (tmpFiles.Length > 0)
                                    {
                                        tmpEndMonth = tmpIntMonth;
                                        tmpEndDay = tmpIntDay;
                                        tmpFoundStart = true;
                                        break;
                                    }
                                }
                            }
                            if (tmpFoundStart)
                            {
                                break;
                            }
                        }

                        if (tmpFoundStart)
                        {
                            break;
                        }

                    }
                }
                if (tmpFoundStart)
                {
                    break;
                }
            }

            if (tmpFoundStart)
            {
                symbol.end = new DateTime(tmpEndYear, tmpEndMonth, tmpEndDay);
            }

            // tmpFoundStart now reports the result of the end scan; since both scans walk the same
            // tree, finding an end means a start was found too. Ticks are 100 ns each, so dividing
            // by 10000, 1000, 60, 60 and 24 gives days. For example, a start on day 1 and an end
            // on day 31 of one month gives 30, which is the gap rather than an inclusive count.
            if (tmpExists & tmpFoundStart)
            {
                symbol.days = (int)Math.Round((symbol.end.Ticks - symbol.start.Ticks) / 10000.0 / 1000.0 / 60.0 / 60.0 / 24.0);
            }

            // The handler is attached before init, so a completion raised during init is still
            // counted.
            symbol.OnInitialised += SymbolInitialised;
            symbol.init();
        }

        /// <summary>
        /// Detaching the handler means a symbol that raises OnInitialised again is not counted
        /// twice. Integer division floors the percentage: 7 of 28 symbols gives 700 / 28 = 25. Here
        /// loadedPercent is only ever raised, never lowered.
        /// </summary>
        private void SymbolInitialised(ObjHistorySymbol symbol)
        {
            symbol.OnInitialised -= SymbolInitialised;
            _initialisedCnt += 1;
            int tmpPercent = (100 * _initialisedCnt) / symbols.Count();
            if (_model.loadedPercent < tmpPercent)
            {
                _model.loadedPercent = tmpPercent;
            }
            Console.WriteLine("Symbols: " + symbols.Count().ToString());
            if (_initialisedCnt >= symbols.Count())
            {
                _initialised = true;
            }
        }

        /// <summary>
        /// Does nothing while the symbol is already downloading. The end date is midnight of the
        /// previous local day, whatever the time of the call.
        /// </summary>
        public void DownloadSymbol(DateTime startDate, bool overwrite, ObjHistorySymbol symbol)
        {
            if (!symbol.downloading)
            {
                HelperTickDownload tmpDownloader = new HelperTickDownload();
                DateTime tmpDT = DateTime.Now;
                DateTime tmpEndDateOfHistory = new DateTime(tmpDT.Year, tmpDT.Month, tmpDT.Day).AddDays(-1);
                tmpDownloader.Execute(5, symbol, startDate, tmpEndDateOfHistory);
            }
        }

        /// <summary>
        /// Linear search with case-sensitive string equality; it returns the first match, or null
        /// when no symbol has that name.
        /// </summary>
        public ObjHistorySymbol GetSymbolByName(string name)
        {
            for (int a = 0; a < symbols.Count; a++)
            {
                if (symbols[a].name == name) { return symbols[a]; }
            }
            return null;
        }

        public double GetTickValue(ObjHistorySymbol symbol)
        {
            double tmpTickValue = 0.0;
            double tmpLotSize = symbol.lotSize; //units in a lot
            string tmpAccCurr = _model.settings.accountCurrency; //currency of the account
            string tmpQuoteCurr = symbol.name.Substring(0, 3);

            return tmpTickValue;
        }

        /// <summary>
        /// Each symbol computes its own tick value through its own GetTickValue; the GetTickValue
        /// in this class is not used here.
        /// </summary>
        public void UpdateTickValues()
        {
            foreach (ObjHistorySymbol tmpSymbol in symbols)
            {
                tmpSymbol.tickValue = tmpSymbol.GetTickValue();
            }
        }
    }
}
