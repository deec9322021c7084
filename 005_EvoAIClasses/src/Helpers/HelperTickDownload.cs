/*
 * Downloads daily tick archives for one symbol across a date range on several threads, each
 * claiming the next date from a shared cursor under _lock. A day whose history folder already
 * holds files is skipped; otherwise the archive is fetched with a form post, retried on network
 * errors, and unpacked into the folder. Each thread updates the symbol's status text and progress
 * after every day. The last thread to finish clears the downloading flag, re-initialises the
 * symbol in the history model and raises Complete.
 */
using EvoAI.Classes.Contants;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;
using System.Threading;
using System.Collections.Specialized;

namespace EvoAI.Classes.Helpers
{
    public class HelperTickDownload : HelperBase 
    {
        /************* CLASS VARIABLES *************/
        private List<Thread> _threads = new List<Thread>();
        /// <summary>
        /// Stays -1 until Execute sets it; ThreadComplete compares the count of finished threads
        /// against it.
        /// </summary>
        private int _threadCnt = -1;
        private int _threadCompleteCnt = 0;
        private ObjHistorySymbol _symbol;
        /// <summary>
        /// Shared cursor holding the next date to fetch; read and advanced under _lock.
        /// </summary>
        private DateTime _currentDate;
        private DateTime _startDate;
        private DateTime _endDate;
        private long _bytesDownloaded;
        /// <summary>
        /// Start time from ToUnixTime; together with _bytesDownloaded it gives the rate shown in
        /// the status.
        /// </summary>
        private long _startTime;

        /************* CUSTOM METHODS *************/

        public void Execute(int threads, ObjHistorySymbol symbol, DateTime startDate, DateTime endDate)
        {
            // The threads all run the same loop and split the dates through the shared cursor
            // rather than through fixed ranges.
            _threadCnt = threads;
            _symbol = symbol;
            _startDate = startDate;
            _endDate = endDate;
            _currentDate = new DateTime(_startDate.Ticks);
            _startTime = TimeUtils.ToUnixTime(System.DateTime.Now);
            _bytesDownloaded = 0;
            // Marks the symbol busy until the last thread finishes.
            symbol.downloading = true;
            for (int i = 0; i < threads; i++)
            {
                Thread t = new Thread(() => {
                    this.DownloadData();
                });
                _threads.Add(t);
                t.Start();
            }
        }

        private void DownloadData()
        {
            string url = GeneralUtils.ServiceUrl("https://www.tickdata-host.example/dukascopy/download.php");
            string key = "YOUR_API_KEY";
            string symbol = _symbol.name;
            string year;
            string month;
            string day;
            string date;
            NameValueCollection nvc;
            string dir;
            bool needDl;
            while (_currentDate <= _endDate)
            {
                if (_model.exit)
                {
                    return;
                }                
                lock (_lock)
                {
                    year = _currentDate.Year.ToString();
                    month = _currentDate.Month.ToString().PadLeft(2, '0');
                    day = _currentDate.Day.ToString().PadLeft(2, '0');
                    date = year + "-" + month + "-" + day;
                    _currentDate = _currentDate.AddDays(1.0);
                    // Each claim moves the cursor one day; if that lands on a Saturday it moves on
                    // to Sunday, so Saturdays are never fetched. Example: claiming a Friday moves
                    // the cursor to the Sunday.
                    if (_currentDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        _currentDate = _currentDate.AddDays(1.0);
                    }
                }
                nvc = new NameValueCollection();
                nvc.Add("key", key);
                nvc.Add("date", date);
                nvc.Add("symbol", symbol);
                nvc.Add("identifier", _model.license.identifier);
                dir = _model.settings.dataFolder + "\\history\\" + symbol + "\\" + year + "\\" + month + "\\" + day;
                needDl = true;
                // A leftover tmp.zip from an interrupted run is removed first; if other files
                // remain, the day counts as downloaded.
                if (Directory.Exists(dir))
                {
                    if (File.Exists(dir + "\\tmp.zip"))
                    {
                        File.Delete(dir + "\\tmp.zip");
                    }
                    if(Directory.GetFiles(dir).Length > 0)
                    {
                        needDl = false;
                    }
                }
                
                if (needDl)
                {
                    using (WebClient wb = new WebClient())
                    {
                        string credentials = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("dukascopy" + ":" + "YOUR_PASSWORD"));
                        // Adds a Basic authorization header; the form carries the key, date,
                        // symbol and licence identifier.
                        wb.Headers[HttpRequestHeader.Authorization] = string.Format("Basic {0}", credentials);

                        byte[] dlData = null;
                        bool dl = false;
                        // Retries every 5 seconds on WebException until exit is requested; other
                        // exceptions are not caught.
                        while (!dl)
                        {
                            if (_model.exit)
                            {
                                return;
                            }
                            try
                            {
                                dlData = wb.UploadValues(url, nvc);
                                dl = true;
                            }
                            catch (System.Net.WebException) {
                                Thread.Sleep(5000);
                            }
                        }
                        
                        // An empty reply writes nothing, so the day folder is not created and the
                        // day is fetched again on a later run.
                        if (dlData.Length > 0)
                        {
                            lock (_lock)
                            {
                                _bytesDownloaded += dlData.Length;
                            }
                            Directory.CreateDirectory(dir);
                            File.WriteAllBytes(dir + "\\tmp.zip", dlData);
                        }
                    }
                    if (File.Exists(dir + "\\tmp.zip"))
                    {                       
                        // Unpacks into the day folder and removes the archive, so a folder that
                        // holds files marks the day done.
                        ZipFile.ExtractToDirectory(dir + "\\tmp.zip", dir);
                        File.Delete(dir + "\\tmp.zip");
                    }
                }
                
                lock (_lock)
                {
                    // The rate is megabytes per elapsed ToUnixTime unit and stays 0 until time has
                    // passed; the percentage is the cursor's share of the range, e.g. 3 days into
                    // a 10-day range gives 30.
                    long timeDiff = TimeUtils.ToUnixTime(System.DateTime.Now) - _startTime;
                    double dlRate = 0;
                    if (timeDiff > 0)
                    {
                        dlRate = (_bytesDownloaded / 1024.0 / 1024.0) / timeDiff;
                    }
                    _symbol.status = "DOWNLOADING " + Math.Round((100.0 / (_endDate.Ticks - _startDate.Ticks) * (_currentDate.Ticks - _startDate.Ticks))).ToString() + "% - " + dlRate.ToString("0.0") + " MB/s";
                    this.Progress(Math.Round((100.0 / (_endDate.Ticks - _startDate.Ticks) * (_currentDate.Ticks - _startDate.Ticks))), "");
                }
            }
            // Each thread reports completion when its loop ends; only the last one finishes the
            // job in ThreadComplete.
            lock (_lock)
            {
                _symbol.status = "DOWNLOAD COMPLETE";
                this.Progress(100, "");
            }
            this.ThreadComplete();
        }

        /// <summary>
        /// Counts finished threads under _lock; the one that brings the count to _threadCnt clears
        /// the thread list, resets downloading, re-initialises the symbol and raises Complete.
        /// </summary>
        private void ThreadComplete()
        {
            bool last;
            lock (_lock)
            {
                _threadCompleteCnt++;
                last = _threadCompleteCnt == _threadCnt;
            }
            if(last)
            {
                for (int i = 0; i < _threads.Count; i++)
                {
                    _threads[i] = null;
                }
                _threads.Clear();

                _symbol.downloading = false;
                _model.history.InitialiseSymbol(_symbol);
                this.Complete();
            }
        }
    }
}
