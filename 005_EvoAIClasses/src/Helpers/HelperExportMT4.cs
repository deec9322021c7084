/*
 * Converts one symbol's stored tick files into bar and tick output for each requested timeframe,
 * on a worker thread. Execute stores the parameters and starts ProcessData. ProcessData builds one
 * ExportMT4Item per timeframe, then walks the date range a day at a time, reads each hourly tick
 * file in name order and feeds every tick to every item. Each item keeps its open bar in its last*
 * fields and flushes it with WriteBar when a tick starts a new period. The symbol's status text is
 * set under the shared lock, and OnComplete is raised after all items are flushed.
 */
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EvoAI.Classes.Helpers.ValueObjects;
using EvoAI.Classes.Utils;
using System.IO;
using static HtmlAgilityPack.HtmlDocument;
using EvoAI.Classes.Contants;
using static EvoAI.Classes.Utils.TimeUtils;

namespace EvoAI.Classes.Helpers
{
  public class HelperExportMT4 : HelperBase
  {
    private Thread _thread;
    private string _historyFolder = "";
    private string _hstFolder = "";
    private string _server = "";

    private ObjHistorySymbol _symbol;
    private DateTime _startDate;
    private DateTime _endDate;
    private DateTime _currentDate;
    private List<ExportMT4Item> _items = new List<ExportMT4Item>();
    private List<int> _timeFrames;
    private bool _exportHst = false;

    public ObjHistorySymbol symbol { get { return _symbol; } }

    public void Execute(ObjHistorySymbol symbol, 
      DateTime startDate, DateTime endDate, string historyFolder, List<int> timeFrames,
      bool exportHst, string hstFolder, string server)
    {
      _symbol = symbol;
      _startDate = startDate;
      _endDate = endDate;
      // Day cursor for ProcessData. It starts at the start date, and the loop runs while it is at
      // or before the end date.
      _currentDate = new DateTime(_startDate.Ticks);
      _historyFolder = historyFolder;
      _timeFrames = timeFrames;
      _server = server;

      _exportHst = exportHst;
      _hstFolder = hstFolder;

      // Execute returns at once; progress and results arrive through symbol.status and OnComplete.
      _thread = new Thread(() => ProcessData());
      _thread.Start();
    }

    private void ProcessData()
    {
      for (int a = 0; a < _timeFrames.Count; a++)
      {
        _items.Add(new ExportMT4Item(_symbol, _timeFrames[a], _historyFolder, _exportHst, _hstFolder, _server));
      }

      int b;

      string year;
      string month;
      string day;
      string directory;
      string[] files;
      string filename;
      int hour;
      DateTime dt;
      DateTime dt2;

      int msec;
      double ask;
      double bid;
      long vol1;
      long vol2;
      long barTime;

      while (_currentDate <= _endDate)
      {
        // On application exit the loop returns at once, so open bars are not flushed and
        // OnComplete is not raised.
        if (_model.exit) { return; }

        year = _currentDate.Year.ToString();
        month = _currentDate.Month.ToString().PadLeft(2, '0');
        day = _currentDate.Day.ToString().PadLeft(2, '0');

        // Ticks live in one folder per day under the data folder, with a two-digit month and day,
        // e.g. history\SYMBOL\<year>\03\07.
        directory = _model.settings.dataFolder + "\\history\\" + _symbol.name + "\\" + year + "\\" + month + "\\" + day;

        if (Directory.Exists(directory))
        {
          files = Directory.GetFiles(directory);
          // Sorting by name keeps the hourly files in time order, since their names start with the
          // two-digit hour.
          Array.Sort(files);

          for (int a = 0; a < files.Length; a++)
          {
            filename = Path.GetFileName(files[a]);
            if (filename.Contains("_ticks"))
            {
              // The first two characters of the file name give the hour that the file's
              // millisecond offsets count from.
              hour = Convert.ToInt32(filename.Substring(0, 2));

              dt = new DateTime(_currentDate.Year, _currentDate.Month, _currentDate.Day, hour, 0, 0);

              lock (_lock)
              {
                // Percent of the range elapsed, e.g. ten days into a twenty-day range gives (1 /
                // 20) * 10 * 100 = 50%.
                _symbol.status = "EXPORTING " + Math.Round((((1.0 / (_endDate.Ticks - _startDate.Ticks)) * (_currentDate.Ticks - _startDate.Ticks)) * 100)) + "%";
              }

              using (var stream = File.OpenRead(files[a]))
              {
                using (var reader = new BinaryReader(stream))
                {
                  // Each record is a 32-bit millisecond offset, a raw ask and bid as unsigned
                  // 32-bit integers, and two 32-bit float volumes. The check before each later
                  // field stops reading the file at a truncated record.
                  while (reader.BaseStream.Position < reader.BaseStream.Length) //until end of data
                  {
                    msec = BinaryUtils.ReadInt32(reader);
                    dt2 = dt.AddMilliseconds(msec);

                    // The time is shifted by the configured GMT offset in hours, then by one more
                    // hour when the shifted time falls inside the selected daylight-saving period.
                    if (_model.settings.gmtOffset != 0)
                    {
                      dt2 = dt2.AddHours(_model.settings.gmtOffset);
                    }

                    if (_model.settings.dayLightSavings != DayLightSavingTypes.NONE && GeneralUtils.IsDST(dt2, _model.settings.dayLightSavings))
                    {
                      dt2 = dt2.AddHours(1);
                    }

                    if (reader.BaseStream.Position >= reader.BaseStream.Length) { break; }
                    // A price is the raw integer times point times multiplier, e.g. 110253 *
                    // 0.00001 * 1 = 1.10253.
                    ask = BinaryUtils.ReadUInt32(reader) * _symbol.point * _symbol.multiplier;

                    if (reader.BaseStream.Position >= reader.BaseStream.Length) { break; }
                    bid = BinaryUtils.ReadUInt32(reader) * _symbol.point * _symbol.multiplier;

                    if (reader.BaseStream.Position >= reader.BaseStream.Length) { break; }
                    vol1 = (long)BinaryUtils.ReadSingle32(reader);

                    if (reader.BaseStream.Position >= reader.BaseStream.Length) { break; }
                    vol2 = (long)BinaryUtils.ReadSingle32(reader);

                    // Rounding follows the symbol's digits: a point of 0.01 gives 2 places, 0.001
                    // gives 3, and any other point gives 5. This clears floating-point noise left
                    // by the multiplication.
                    if (_symbol.point == 0.01)
                    {
                      ask = Math.Round(ask, 2, MidpointRounding.AwayFromZero);
                      bid = Math.Round(bid, 2, MidpointRounding.AwayFromZero);
                    }
                    else if (_symbol.point == 0.001)
                    {
                      ask = Math.Round(ask, 3, MidpointRounding.AwayFromZero);
                      bid = Math.Round(bid, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                      ask = Math.Round(ask, 5, MidpointRounding.AwayFromZero);
                      bid = Math.Round(bid, 5, MidpointRounding.AwayFromZero);
                    }


                    long unixtime = TimeUtils.ToUnixTime(dt2);
                    for (b = 0; b < _items.Count; b++)
                    {
                      // Intraday and daily bars start at the tick time floored to the period. With
                      // a 300-second period, 1,000,123 becomes 3333 * 300 = 999,900.
                      barTime = (long)Math.Floor((decimal)unixtime / _items[b].periodSeconds) * _items[b].periodSeconds;
                      bool _writeBar = false;

                      // This relies on timeframe values being ordered so that every timeframe up
                      // to D1 compares at or below it. For those, a new bar opens whenever the
                      // floored time differs from the open bar's start.
                      if (_items[b].timeFrame <= TimeFrameTypes.D1)
                      {
                        if (_items[b].lastBarTime != barTime)
                        {
                          _writeBar = true;
                        }
                      }
                      else if (_items[b].timeFrame == TimeFrameTypes.W1)
                      {
                        // A weekly bar opens once a full period has passed since the last one. Its
                        // start is the tick's midnight stepped back a day at a time to Monday, so
                        // a Wednesday tick gives Monday 00:00, two days earlier.
                        if (unixtime - _items[b].lastBarTime >= _items[b].periodSeconds)
                        {
                          _writeBar = true;

                          barTime = unixtime;
                          barTime -= barTime % 86400;
                          while (UnixDayOfWeek(barTime) != DayOfWeek.Monday)
                          {
                            barTime -= 86400;
                          }
                        }
                      }
                      else if (_items[b].timeFrame == TimeFrameTypes.MN)
                      {
                        // The first tick for this item always opens a monthly bar.
                        if (_items[b].lastBarTime == 0)
                        {
                          _writeBar = true;
                        }

                        // A later monthly bar opens only when the floored bar time falls before
                        // the 5th of its month and more than 864000 seconds (10 days) have passed.
                        // The new bar then starts at midnight on the 1st of the tick's month.
                        if (UnixDayOfMonth(barTime) < 5 && unixtime - _items[b].lastBarTime > 864000)
                        {
                          _writeBar = true;
                        }

                        if (_writeBar)
                        {
                          barTime = unixtime;
                          barTime -= barTime % 86400;
                          while (UnixDayOfMonth(barTime) != 1)
                          {
                            barTime -= 86400;
                          }
                        }

                      }

                      if (_writeBar)
                      {
                        if (_items[b].bars > 0)
                        {
                          // The bar being replaced is flushed before its last* fields are
                          // overwritten for the new bar.
                          _items[b].WriteBar();

                          if (_items[b].timeFrame == TimeFrameTypes.M1)
                          {
                            // The steps are counted before lastBarTime moves. A last bar at 10:00
                            // and a new one at 10:03 give 3 steps, so flat bars at 10:01 and 10:02
                            // are written at the previous close with zero volume. Gaps of five or
                            // more minutes stay empty.
                            long barSteps = (barTime - _items[b].lastBarTime) / _items[b].periodSeconds;
                            if (barSteps > 1 && barSteps < 5)
                            {
                              long lastTime = _items[b].lastBarTime;

                              _items[b].lastLow = _items[b].lastClose;
                              _items[b].lastHigh = _items[b].lastClose;
                              _items[b].lastOpen = _items[b].lastClose;
                              _items[b].lastVolume = 0;

                              for (int testPeriod = 1; testPeriod < barSteps; testPeriod++)
                              {
                                _items[b].lastBarTime = lastTime + testPeriod * _items[b].periodSeconds;
                                _items[b].WriteBar();
                                _items[b].bars++;
                              }

                            }
                          }
                        }

                        // The new bar opens at this tick's bid for all four prices. A combined
                        // volume of zero is stored as 1.
                        _items[b].lastBarTime = barTime;
                        _items[b].lastOpen = bid;
                        _items[b].lastLow = bid;
                        _items[b].lastHigh = bid;
                        _items[b].lastClose = bid;
                        if (vol1 + vol2 > 0)
                        {
                          _items[b].lastVolume = vol1 + vol2;
                        }
                        else
                        {
                          _items[b].lastVolume = 1;
                        }
                        _items[b].bars++;
                      }
                      else
                      {
                        // A tick in the same bar widens high and low, moves the close and adds its
                        // volume to the bar total.
                        if (_items[b].lastLow > bid) { _items[b].lastLow = bid; }
                        if (_items[b].lastHigh < bid) { _items[b].lastHigh = bid; }
                        _items[b].lastClose = bid;
                        _items[b].curVolume = vol1 + vol2;
                        _items[b].lastVolume += _items[b].curVolume;
                      }

                      // First and last tick times are tracked across the whole export, and every
                      // tick is written to every item.
                      if (_items[b].startTickTime == 0) { _items[b].startTickTime = unixtime; }
                      _items[b].endTickTime = unixtime;
                      _items[b].WriteTick();
                    }
                  }
                }
              }
            }
          }
        }

        _currentDate = _currentDate.AddDays(1);
        // Saturday folders are skipped by stepping straight on to Sunday.
        if (_currentDate.DayOfWeek == DayOfWeek.Saturday) { _currentDate = _currentDate.AddDays(1); }
      }

      // Each item's still-open bar is flushed and its output finished before the export is marked
      // complete.
      for (b = 0; b < _items.Count; b++)
      {
        _items[b].WriteBar();
        _items[b].Complete();
      }

      lock (_lock)
      {
        _symbol.status = "EXPORT COMPLETE";
      }

      Complete();
    }

    private void WriteFXTHeader(int timeFrame)
    {
    }

  }
}
