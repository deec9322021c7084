/*
 * Builds a list of fixed-length price bars from binary tick files stored in one folder per day
 * under the configured data folder. Execute stores the symbol, the bar length in minutes, the date
 * range and the hour offset, then starts a thread that runs ProcessData. GetData returns the list
 * that ProcessData fills. ProcessData walks the days from start to end and reads each hour's tick
 * file in name order. It shifts each tick's time and adds the tick to the current bar, closing
 * that bar and filling any gap with flat bars when a tick lands past the bar's end.
 */
using EvoAI.Classes.Contants;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace EvoAI.Classes.Helpers
{
    public class HelperLoadTimeSeriesData : HelperBase
    {
        private Thread _thread;
        private ObjHistorySymbol? _symbol;
        private int _tf;
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Day cursor for ProcessData, copied from the start date and advanced a day at a time
        /// until it passes _endDate.
        /// </summary>
        private DateTime _currentDate;
        private int _offset;
        /// <summary>
        /// ProcessData replaces this with a new list when it starts, so a reference from GetData
        /// taken before then does not receive the bars.
        /// </summary>
        private List<ObjTimeSeriesBar> _data = new List<ObjTimeSeriesBar>();

        public List<ObjTimeSeriesBar> GetData()
        {
            return _data;
        }

        /// <summary>
        /// Returns at once while the work runs on a new thread. tf is in minutes, and offsetHours
        /// is the GMT offset added to each tick's time before ticks are grouped into bars.
        /// </summary>
        public void Execute(ObjHistorySymbol symbol, int tf, DateTime startDate, DateTime endDate, int offsetHours)
        {
            _offset = offsetHours;
            _symbol = symbol;
            _tf = tf;
            _startDate = startDate;
            _endDate = endDate;
            _currentDate = new DateTime(_startDate.Ticks);

            _thread = new Thread(() =>
            {
                ProcessData();
            });
            _thread.Start();
        }

        /// <summary>
        /// open, high, low and close use 0 to mean that no tick has been added to the current bar
        /// yet, so a tick priced at exactly 0 looks like an empty bar. lastBarTime is the start of
        /// the bar being filled, and a tick belongs to that bar while its time is no later than
        /// lastBarTime plus _tf minutes.
        /// </summary>
        private void ProcessData()
        {
            int i;
            int tickMS;
            string year, month, day;
            double open = 0, high = 0, low = 0, close = 0, bidReal = 0, askReal = 0;
            DateTime tickTime;
            double bid, ask, tickBidReal, tickAskReal;

            // Last real bar emitted. It stays null until the first bar closes, and that decides
            // whether a time gap is skipped or filled with flat bars.
            ObjTimeSeriesBar? lastHistBar = null;
            DateTime lastBarTime = new DateTime(_currentDate.Ticks);

            _data = new List<ObjTimeSeriesBar>();
            while (_currentDate <= _endDate)
            {
                // Returns at once when the shared model asks to exit, before the trailing bar is
                // added and before Complete is reached.
                if (_model.exit)
                {
                    return;
                }

                // Skips the progress report when start and end are equal, which would divide by
                // zero; over a 10-day span with 5 days elapsed the report is 50.
                if ((_endDate.Ticks - _startDate.Ticks) > 0)
                {
                    Progress((int)(Math.Round((100.00 / (_endDate.Ticks - _startDate.Ticks) *(_currentDate.Ticks - _startDate.Ticks)),0)),"");
                }

                year = _currentDate.Year.ToString();
                month = _currentDate.Month.ToString().PadLeft(2, '0');
                day = _currentDate.Day.ToString().PadLeft(2, '0');

                // Folder layout is history, then the symbol name, then year, month and day, with
                // month and day padded to two digits.
                string currPath = _model.settings.dataFolder + "\\history\\" +_symbol.name + "\\" + year + "\\" + month + "\\" + day;
                if (Directory.Exists(currPath))
                {
                    string[] foundFiles = Directory.GetFiles(currPath);
                    // Sorting by name keeps the hourly files in time order, because each name
                    // starts with a two-digit hour.
                    Array.Sort(foundFiles);
                    for (i = 0;i < foundFiles.Length; i++)
                    {
                        string file = Path.GetFileName(foundFiles[i]);
                        if (file.Contains("_ticks"))
                        {
                            // The first two characters of a tick file name give the hour, and each
                            // tick's time is that hour plus a millisecond offset read from the
                            // file.
                            int hour = Convert.ToInt32(file.Substring(0,2));
                            DateTime tickDateTime = new DateTime(_currentDate.Year, _currentDate.Month, _currentDate.Day,hour,0,0);
                            using var bfs = File.OpenRead(foundFiles[i]);
                            {
                                using var br = new BinaryReader(bfs);
                                // Each record is an Int32 millisecond offset, two UInt32 raw
                                // prices and two Single values. The bar check runs after the time
                                // is read and before the prices, and a record cut short ends
                                // reading of the file.
                                while (br.BaseStream.Position < br.BaseStream.Length)
                                {
                                    tickMS = BinaryUtils.ReadInt32(br);
                                    tickTime = tickDateTime.AddMilliseconds(tickMS);

                                    if (_offset != 0)
                                    {
                                        tickTime = tickTime.AddHours(_offset);
                                    }
                                    // The DST test is applied to the time that already includes
                                    // the offset, and adds one more hour when it matches.
                                    if (_model.settings.dayLightSavings != DayLightSavingTypes.NONE)
                                    {
                                        if (GeneralUtils.IsDST(tickTime, _model.settings.dayLightSavings))
                                        {
                                            tickTime = tickTime.AddHours(1);
                                        }
                                    }

                                    // With _tf 5 and lastBarTime 00:00, a tick at 00:05 still
                                    // joins this bar. If ticks stopped at 00:03 and the next one
                                    // comes at 00:17, bar 00:00 is closed and flat bars are added
                                    // for 00:05 and 00:10, which leaves lastBarTime at 00:15 for
                                    // the new tick.
                                    if (tickTime > lastBarTime.AddMinutes(_tf))
                                    {
                                        if (open != 0)
                                        {
                                            lastHistBar = new ObjTimeSeriesBar(new DateTime(lastBarTime.Ticks), open, close, high, low, askReal, bidReal);
                                            _data.Add(lastHistBar);
                                            lastBarTime = lastBarTime.AddMinutes(_tf);
                                        }
                                        else if (lastHistBar == null)
                                        {
                                            // Until a bar has been emitted, empty windows are
                                            // skipped rather than filled, so the output starts at
                                            // the window that holds the first tick.
                                            while (tickTime > lastBarTime.AddMinutes(_tf))
                                            {
                                                lastBarTime = lastBarTime.AddMinutes(_tf);
                                            }
                                        }
                                        // Gap bars repeat the previous bar's close for all four
                                        // prices and carry 0 for the two summed values.
                                        while (tickTime > lastBarTime.AddMinutes(_tf) && lastHistBar != null)
                                        {
                                            _data.Add(new ObjTimeSeriesBar(new DateTime(lastBarTime.Ticks), lastHistBar.Close, lastHistBar.Close, lastHistBar.Close, lastHistBar.Close, 0, 0));
                                            lastBarTime = lastBarTime.AddMinutes(_tf);
                                        }

                                        open = 0;
                                        close = 0;
                                        high = 0;
                                        low = 0;
                                        bidReal = 0;
                                        askReal = 0;
                                    }
                                    if (br.BaseStream.Position < br.BaseStream.Length)
                                    {
                                        // Raw prices are scaled by point and multiplier; for
                                        // example, raw 110234 with point 0.00001 and multiplier 1
                                        // gives 1.10234.
                                        bid = BinaryUtils.ReadUInt32(br) * _symbol.point * _symbol.multiplier;
                                    }
                                    else
                                    {
                                        break;
                                    }

                                    if (br.BaseStream.Position < br.BaseStream.Length)
                                    {
                                        ask = BinaryUtils.ReadUInt32(br) * _symbol.point * _symbol.multiplier;
                                    }
                                    else
                                    {
                                        break;
                                    }

                                    if (br.BaseStream.Position < br.BaseStream.Length)
                                    {
                                        tickBidReal = BinaryUtils.ReadSingle32(br);
                                    }
                                    else
                                    {
                                        break;
                                    }

                                    if (br.BaseStream.Position < br.BaseStream.Length)
                                    {
                                        tickAskReal = BinaryUtils.ReadSingle32(br);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    
                                    // The number of decimal places follows point: 2 for 0.01, 3
                                    // for 0.001 and 5 for any other value.
                                    if (_symbol.point == 0.01)
                                    {
                                        bid = Math.Round(bid, 2, MidpointRounding.AwayFromZero);
                                        ask = Math.Round(ask, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (_symbol.point == 0.001)
                                    {
                                        bid = Math.Round(bid, 3, MidpointRounding.AwayFromZero);
                                        ask = Math.Round(ask, 3, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        bid = Math.Round(bid, 5, MidpointRounding.AwayFromZero);
                                        ask = Math.Round(ask, 5, MidpointRounding.AwayFromZero);
                                    }

                                    // The two Single fields are summed over every tick in the bar
                                    // and passed to the bar as its last two values.
                                    bidReal = bidReal + tickBidReal;
                                    askReal = askReal + tickAskReal;

                                    // Open, high, low and close are all taken from the ask price.
                                    if (high == 0 || ask > high)
                                    {
                                        high = ask;
                                    }
                                    if (low == 0 || ask < low)
                                    {
                                        low = ask;
                                    }
                                    if (open == 0)
                                    {
                                        open = ask;
                                    }
                                    close = ask;
                                }
                            }
                        }
                    }
                }
                // A step that lands on a Saturday moves on to Sunday, so no Saturday folder is
                // read after the first day.
                _currentDate = _currentDate.AddDays(1);
                if (_currentDate.DayOfWeek is DayOfWeek.Saturday)
                {
                    _currentDate = _currentDate.AddDays(1);
                }
            }
            // Adds the bar still being filled when the last day ends, because no later tick
            // arrived to close it.
            if (open != 0)
            {
                _data.Add(new ObjTimeSeriesBar(new DateTime(lastBarTime.Ticks), open, close, high, low, askReal, bidReal));
            }

            Complete();
        }
    }
}
