/*
 * Runs a parameter-grid optimisation of an expert advisor through several copies of the MT4 tester
 * terminal, each working in its own thread folder. Execute reads the tester settings, copies the
 * advisor into the shared folder and starts a tick download. DownloadComplete then starts a
 * history export and an M1 time-series load side by side, and whichever of those finishes second
 * starts BuildTasks on a new thread. BuildTasks lists every combination of the optimised
 * parameters as a task and starts one OptimiseThread per configured core. The workers claim tasks
 * through the shared _job.pos, run the terminal per task and score its report. After each stage
 * they meet at a barrier, where the weakest tasks are filtered out and the test window is
 * lengthened.
 */
using EvoAI.Classes.Contants;
using EvoAI.Classes.Model;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;

namespace EvoAI.Classes.Helpers
{
    public class HelperMT4Optimisation : HelperBase
    {
        /************* CLASS OBJECTS *************/
        private Model.Model _model = Model.Model.GetInstance();

        /************* CLASS VARIABLES *************/
        private Thread _thread;
        /// <summary>
        /// Scored results of the current stage, kept sorted by profit with the highest first;
        /// guarded by _resultsLock and cleared when a new stage starts.
        /// </summary>
        private List<ObjMT4Result> _results = new List<ObjMT4Result>();
        private object _resultsLock = new object();
        /// <summary>
        /// Holds the task list, the shared claim cursor pos and objLock, which guards the cursor,
        /// the task list and _prepCnt.
        /// </summary>
        private ObjMT4OptimisationJob _job;
        private string _ea;
        private string _optimisationType;
        private int _timeframe;
        private DateTime _start;
        private DateTime _end;
        private ObjHistorySymbol _symbol;
        private int _threadCount;
        private HelperTickDownload _downloadHelper;
        private HelperExportMT4 _exportHelper;
        private HelperLoadTimeSeriesData _loadTimeSeriesHelper;
        private List<ObjParameter> _settings;
        private List<ObjParameter> _optSettings;
        private string _dataFolder;
        private string _baseMT4Folder;
        /// <summary>
        /// M1 bars passed to each result's CalcResult; set by TimeSeriesLoadComplete before any
        /// task is built.
        /// </summary>
        private List<ObjTimeSeriesBar> _priceData;
        /// <summary>
        /// Barrier counter for worker threads that have run out of tasks in the current stage;
        /// guarded by _threadCompleteCountLock.
        /// </summary>
        private int _threadCompleteCount = 0;
        private List<Thread> _threads = new List<Thread>();
        private object _threadCompleteCountLock = new object();
        /// <summary>
        /// 1-based current stage; GetEndDate uses it to pick where the test window ends.
        /// </summary>
        private int _stage;
        private int _stageCnt;
        private int _taskCnt;
        private int _taskCompleteCnt;
        /// <summary>
        /// Counts finished preparation steps (history export and time-series load); the second one
        /// to finish starts the task build.
        /// </summary>
        private int _prepCnt;
        /// <summary>
        /// Set by Exit and checked between the callbacks and inside the loops of BuildTasks and
        /// OptimiseThread.
        /// </summary>
        private bool _exit = false;

        /************* CUSTOM METHODS *************/
        public void Execute()
        {           
            // Resets the counters that the stage barrier and the preparation join depend on, so a
            // repeated run starts from zero.
            _threadCompleteCount = 0;
            _dataFolder = _model.settings.dataFolder;
            _baseMT4Folder = _model.settings.mt4Path;
            _stage = 1;
            _prepCnt = 0;
            _job = new ObjMT4OptimisationJob();
            _job.status = "DATA_INIT";
            _ea = _model.settings.mt4TesterExpertAdvisor;
            _optimisationType = _model.settings.mt4TesterOptimisationType;
            _timeframe = _model.settings.mt4TesterTimeFrame;
            _symbol = _model.history.GetSymbolByName(_model.settings.mt4TesterSymbol);
            _start = GeneralUtils.StringToDate(_model.settings.mt4TesterStartDate);
            _end = GeneralUtils.StringToDate(_model.settings.mt4TesterEndDate);
            _threadCount = _model.settings.mt4TesterCPUCores;
            _settings = _model.mt4EASettings.LoadSettings(_ea);

            // Only parameters flagged for optimisation form the grid; the rest are passed
            // unchanged to every test in OptimiseThread.
            _optSettings = new List<ObjParameter>();
            for (int i = 0; i < _settings.Count; i++)
            {
                if (_settings[i].optimise)
                {
                    _optSettings.Add(_settings[i]);
                }
            }
            _stageCnt = this.GetStageCount();

            //COPY EA TO SHARED FILE
            string src = GeneralUtils.GetDataPathForMT4(_baseMT4Folder) + "\\MQL4\\Experts\\" + _ea;
            string dest = _dataFolder + "\\shared\\MQL4\\Experts\\" + _ea;
            GeneralUtils.CopyFile(src, dest);
            // The run proceeds only with a known symbol, loaded settings, at least one optimised
            // parameter and the advisor present in the shared folder; otherwise Execute returns
            // without starting anything or raising Complete.
            if (_symbol != null && _settings != null && _optSettings.Count > 0 && System.IO.File.Exists(dest))
            {
                this.Progress(0, "DOWNLOADING PRICE DATA");
                _downloadHelper = new HelperTickDownload();
                _downloadHelper.OnComplete += DownloadComplete;
                // Downloads with five threads over the full date range; DownloadComplete continues
                // the chain.
                _downloadHelper.Execute(5, _symbol, _start, _end);
            }
        }

        /// <summary>
        /// Unhooks and drops the download helper, then starts the export and the time-series load;
        /// both end in handlers that share the _prepCnt join.
        /// </summary>
        private void DownloadComplete()
        {
            _downloadHelper.OnComplete -= DownloadComplete;
            _downloadHelper = null;
            if (!_exit)
            {
                this.Progress(0, "PROCESSING PRICE DATA");
                _exportHelper = new HelperExportMT4();
                List<int> timeframes = new List<int>();
                timeframes.Add(_timeframe);
                _exportHelper.OnComplete += ExportComplete;

                // Exports only the tester timeframe into the shared history folder, using the
                // account server read from the first thread's folder.
                _exportHelper.Execute(_symbol, _start, _end, _dataFolder + "\\shared\\history", timeframes, false, "", GeneralUtils.GetAccountServerMT4(_dataFolder + "\\threads\\thread1"));

                // Load Time Series Data for Results Calculation
                _loadTimeSeriesHelper = new HelperLoadTimeSeriesData();
                _loadTimeSeriesHelper.OnComplete += TimeSeriesLoadComplete;
                // Loads M1 bars for the whole range, shifted by the configured GMT offset, for
                // scoring results later.
                _loadTimeSeriesHelper.Execute(_symbol, TimeFrameTypes.M1, _start, _end, _model.settings.gmtOffset);
            }
            else
            {
                this.Complete();
            }
        }

        /// <summary>
        /// On exit, Complete is raised here only if the time-series loader has already cleared its
        /// field; otherwise TimeSeriesLoadComplete raises it.
        /// </summary>
        private void ExportComplete()
        {
            _exportHelper.OnComplete -= ExportComplete;
            _exportHelper = null;
            if (!_exit)
            {

                lock (_job.objLock)
                {
                    
                    // Join of the two parallel preparation steps: whichever of this handler and
                    // TimeSeriesLoadComplete brings the count to 2 starts the build, under the job
                    // lock so only one of them sees 2.
                    _prepCnt++;
                    if (_prepCnt == 2)
                    {
                        this.startBuildTasks();
                    }
                }
            }else
            {
                if (_loadTimeSeriesHelper == null)
                {
                    this.Complete();
                }
            }
        }

        //BEGIN RESULTS DATA
        private void TimeSeriesLoadComplete()
        {
            _loadTimeSeriesHelper.OnComplete -= TimeSeriesLoadComplete;
            // The data is read before the helper reference is cleared.
            _priceData = _loadTimeSeriesHelper.GetData();
            _loadTimeSeriesHelper = null;

            if (!_exit)
            {
                lock (_job.objLock)
                {
                    _prepCnt++;
                    if (_prepCnt == 2)
                    {
                        this.startBuildTasks();
                    }
                }
            }
            else
            {
                // Mirror of ExportComplete's exit path: completes only if the export handler has
                // already cleared its helper.
                if (_exportHelper == null)
                {
                    this.Complete();
                }
            }
        }

        /// <summary>
        /// Runs BuildTasks on a new thread, so the completion callback that called this returns
        /// without waiting for the grid to be built and the workers to start.
        /// </summary>
        private void startBuildTasks()
        {
            this.Progress(0, "BUILDING OPTIMISATION TASKS");
            _thread = new Thread(() => {
                this.BuildTasks();
            });
            _thread.Start();
        }

        /// <summary>
        /// Enumerates the grid like an odometer, the last key in optKeys turning fastest, with one
        /// task per combination and ids from 1. Example: A from 1 to 2 step 1 and B from 0 to 1
        /// step 0.5 give (1,0), (1,0.5), (1,1), (2,0), (2,0.5), (2,1); then B wraps, A passes 2 and
        /// wraps, no key is left, and the loop ends with 6 tasks.
        /// </summary>
        private void BuildTasks()
        {
            bool done = false;
            List<string> optKeys = ObjParameter.GetKeyList(_optSettings);
            ObjParameter par;
            int idx;
            //BUILD INITIAL TASKS
            for(int i1 = 0; i1 < _optSettings.Count; i1++)
            {
                // Working values live in dValue on the shared parameter objects; the first task is
                // the combination where every parameter is at its start value.
                _optSettings[i1].dValue = Convert.ToDouble(_optSettings[i1].start);
            }
            ObjMT4OptimisationTask t;
            int taskCnt = 0;
            t = new ObjMT4OptimisationTask();
            taskCnt++;
            t.id = taskCnt;
            t.SetParameters(_optSettings);
            _job.tasks.Add(t);
            while (!done)
            {
                // Application exit returns without raising Complete; only the helper's own exit
                // flag raises it here.
                if (_model.exit)
                {
                    return;
                }
                if (_exit)
                {
                    this.Complete();
                    return;
                }
                par = ObjParameter.GetFromKey(_optSettings, optKeys[optKeys.Count - 1]);               
                par.dValue += Convert.ToDouble(par.step);
                // The fastest key has passed its stop value: it is reset and carries into the key
                // to its left, and every key that also overflows is reset in turn.
                if (par.dValue > Convert.ToDouble(par.stop))
                {
                    par.dValue = Convert.ToDouble(par.start);
                    idx = optKeys.Count - 1;
                    bool added = false;
                    while (!added)
                    {
                        idx--;
                        // A carry past the first key means every combination has been listed.
                        if (idx < 0)
                        {
                            break;
                        }
                        par = ObjParameter.GetFromKey(_optSettings, optKeys[idx]);
                        par.dValue += Convert.ToDouble(par.step);
                        if (par.dValue > Convert.ToDouble(par.stop))
                        {
                            par.dValue = Convert.ToDouble(par.start);
                        }
                        else
                        {
                            added = true;
                        }
                    }
                    if (!added)
                    {
                        done = true;
                    }
                }
                if (!done)
                {
                    t = new ObjMT4OptimisationTask();
                    taskCnt++;
                    t.id = taskCnt;
                    t.SetParameters(_optSettings);
                    _job.tasks.Add(t);
                }
            }
            this.Progress(0, "OPTIMISING");

            // Workers start from pos -1 so that their first increment claims task 0.
            _job.status = "STAGE1";
            _job.pos = -1;

            // Every task is still good here, so this is the full grid size and serves as the
            // stage-1 progress denominator.
            _taskCnt = this.GetTaskCount();
            _taskCompleteCnt = 0;

            //START THREADS
            for (int i = 0; i < _threadCount; i++)
            {
                // Copy of the loop variable so each lambda gets its own 1-based index; thread N
                // works in the threads\threadN folder.
                int tIdx = i + 1;
                Thread t1 = new Thread(() =>
                {
                    this.OptimiseThread(tIdx);
                });
                t1.Start();
                _threads.Add(t1);
            }
        }

        /// <summary>
        /// Maps the optimisation type to its number of stages; an unrecognised type gives 0.
        /// </summary>
        private int GetStageCount()
        {
            int ret = 0;
            switch (_optimisationType)
            {
                case "ONE_STAGE_100":
                    ret = 1;
                    break;
                case "TWO_STAGE_80_20":
                    ret = 2;
                    break;
                case "TWO_STAGE_60_40":
                    ret = 2;
                    break;
                case "TWO_STAGE_25_75":
                    ret = 2;
                    break;
                case "THREE_STAGE_40_40_20":
                    ret = 3;
                    break;
                case "THREE_STAGE_20_60_20":
                    ret = 3;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Every stage tests from _start; this returns where the current stage's window ends, at a
        /// fraction of the range that grows with the stage, truncated to midnight except for
        /// ONE_STAGE_100. Example with TWO_STAGE_80_20, start 1 Jan and end 11 Jan: stage 1 ends 8
        /// days in, on 9 Jan, and stage 2 ends on 11 Jan. A stage or type with no case yields the
        /// default DateTime.
        /// </summary>
        private DateTime GetEndDate()
        {
            DateTime ret = new DateTime();
            switch (_optimisationType)
            {
                case "ONE_STAGE_100":
                    if(_stage == 1)
                    {
                        // Multiplying by 1 leaves exactly _end, with its time of day kept.
                        ret = new DateTime((long)(_start.Ticks + ((double)(_end.Ticks - _start.Ticks) * 1)));
                    }
                    break;
                case "TWO_STAGE_80_20":
                    if(_stage == 1)
                    {
                        ret = new DateTime((long)(Math.Round((double)(_start.Ticks + ((_end.Ticks - _start.Ticks) * 0.8))))); 
                    }else if(_stage == 2)
                    {
                        ret = new DateTime(_end.Ticks);
                    }
                    ret = new DateTime(ret.Year, ret.Month, ret.Day);
                    break;
                case "TWO_STAGE_60_40":
                    if (_stage == 1)
                    {
                        ret = new DateTime((long)(Math.Round((double)(_start.Ticks + ((_end.Ticks - _start.Ticks) * 0.6)))));
                    }
                    else if (_stage == 2)
                    {
                        ret = new DateTime(_end.Ticks);
                    }
                    ret = new DateTime(ret.Year, ret.Month, ret.Day);
                    break;
                case "TWO_STAGE_25_75":
                    if (_stage == 1)
                    {
                        ret = new DateTime((long)(Math.Round((double)(_start.Ticks + ((_end.Ticks - _start.Ticks) * 0.25)))));
                    }
                    else if (_stage == 2)
                    {
                        ret = new DateTime(_end.Ticks);
                    }
                    ret = new DateTime(ret.Year, ret.Month, ret.Day);
                    break;
                case "THREE_STAGE_40_40_20":
                    if (_stage == 1)
                    {
                        ret = new DateTime((long)(Math.Round((double)(_start.Ticks + ((_end.Ticks - _start.Ticks) * 0.4)))));
                    }
                    else if (_stage == 2)
                    {
                        ret = new DateTime((long)(Math.Round((double)(_start.Ticks + ((_end.Ticks - _start.Ticks) * 0.8)))));
                    }else if (_stage == 3)
                    {
                        ret = new DateTime(_end.Ticks);
                    }
                    ret = new DateTime(ret.Year, ret.Month, ret.Day);
                    break;
                case "THREE_STAGE_20_60_20":
                    if (_stage == 1)
                    {
                        ret = new DateTime((long)(Math.Round((double)(_start.Ticks + ((_end.Ticks - _start.Ticks) * 0.2)))));
                    }
                    else if (_stage == 2)
                    {
                        ret = new DateTime((long)(Math.Round((double)(_start.Ticks + ((_end.Ticks - _start.Ticks) * 0.8)))));
                    }
                    else if (_stage == 3)
                    {
                        ret = new DateTime(_end.Ticks);
                    }
                    ret = new DateTime(ret.Year, ret.Month, ret.Day);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Counts the tasks still marked good, under the job lock.
        /// </summary>
        private int GetTaskCount()
        {
            int ret = 0;

            lock (_job.objLock)
            {
                foreach (ObjMT4OptimisationTask t in _job.tasks)
                {
                    if (t.good)
                    {
                        ret++;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Ranks tasks by profit, highest first, and keeps a good task for the next stage only if
        /// it is in the top half of good tasks and earns at least 10% of the best good profit.
        /// Example: 10 good tasks with a best profit of 1000 keep at most ranks 1 to 5, and of
        /// those only the ones earning at least 100. Every task's done flag is cleared.
        /// </summary>
        private void FilterBadTasks()
        {
            // Starts at 0, so when no good task made a profit the 10% floor is 0 and only negative
            // profits are dropped.
            double maxProfit = 0;
            int goodTaskCnt = 0;
            List<ObjMT4OptimisationTask> tList = _job.tasks.OrderByDescending(o => o.profit).ToList();
            foreach(ObjMT4OptimisationTask t in tList)
            {
                if (t.good)
                {
                    goodTaskCnt++;
                    if(t.result.profit > maxProfit)
                    {
                        maxProfit = t.result.profit;
                    }
                }
            }
            int cnt = 0;
            foreach(ObjMT4OptimisationTask t in tList)
            {
                t.done = false;
                if (t.good)
                {
                    cnt++;
                    // cnt is the rank among good tasks; any rank above half the good count is
                    // dropped, so 5 good tasks keep at most ranks 1 and 2 (3 > 2.5).
                    if(t.result.profit < (maxProfit * 0.1) || cnt > (goodTaskCnt * 0.5))
                    {
                        t.good = false;
                    }
                }
            }
        }

        /// <summary>
        /// Worker loop for one terminal copy: it claims the next good task, runs the tester on it
        /// and scores the report. When no task is left it joins the stage barrier, where the last
        /// thread to arrive filters the tasks and advances the stage before all threads go on with
        /// the new window.
        /// </summary>
        private void OptimiseThread(int threadIdx)
        {
            bool done = false;
            bool found;
            ObjMT4OptimisationTask t;
            string baseDir = _dataFolder + "\\threads\\thread" + threadIdx.ToString();
            string dataDir = GeneralUtils.GetDataPathForMT4(baseDir);
            string dir = dataDir + "\\tester";
            string expert = Path.GetFileName(_ea);
            // Drops the last four characters of the advisor's file name before passing it to
            // CreateMT4Launch; the name must have at least four characters.
            expert = expert.Substring(0, expert.Length - 4);
            string symbol = _symbol.name;
            string tf = TimeFrameTypes.FromIdx(_timeframe);
            // The window always starts at _start; its end is replaced at once by the current
            // stage's end date.
            DateTime start = new DateTime(_start.Ticks);
            DateTime end = new DateTime(_end.Ticks);
            end = GetEndDate();
            while (!done)
            {
                if (_model.exit)
                {
                    return;
                }
                if (_exit)
                {
                    // Only thread 1 raises Complete on exit, so the other threads leave without
                    // raising it again.
                    if (threadIdx == 1)
                    {
                        this.Complete();
                    }
                    return;
                }
                t = null;
                lock (_job.objLock)
                {
                    found = false;
                    while (!found)
                    {
                        // Claims the next index under the job lock and skips tasks marked not
                        // good, so each index goes to at most one thread per stage.
                        _job.pos++;
                        if (_job.pos >= _job.tasks.Count)
                        {
                            break;
                        }
                        t = _job.tasks[_job.pos];
                        if (t.good)
                        {
                            found = true;
                            break;
                        }
                    }
                }
                // No good task is left in this stage, so the thread enters the barrier shared by
                // all workers.
                if (!found)
                {
                    bool last = false;                    
                    lock (_threadCompleteCountLock)
                    {
                        // The thread that finds all the others already counted is the last to
                        // arrive; it changes the stage before adding itself, so the waiting
                        // threads stay held until it has finished.
                        if(_threadCompleteCount == (_threadCount - 1))
                        {
                            last = true;
                        }
                        else
                        {
                            _threadCompleteCount++;
                        }
                    }                    
                    if (last)
                    {
                        this.FilterBadTasks();
                        //check remaining task count/success rate
                        _taskCnt = this.GetTaskCount();
                        _taskCompleteCnt = 0;
                        // Advancing the stage and resetting pos to -1 lets the next stage rescan
                        // every task that survived the filter.
                        _stage++;
                        _job.pos = -1;
                        if (_stage <= _stageCnt && _taskCnt > 0)
                        {
                            _results.Clear();
                            //start next stage (to finish with thread 1)
                            double prog = 100.0 / _stageCnt * (_stage - 1);
                            if(_stageCnt == 1)
                            {
                                prog = (100.0 / _taskCnt) * this._taskCompleteCnt;
                            }else
                            {
                                prog += 100.0 / _stageCnt / _taskCnt * this._taskCompleteCnt;
                            }
                            this.Progress(prog, "OPTIMISING - STAGE " + _stage.ToString() + " - " + _taskCompleteCnt.ToString() + "/" + _taskCnt.ToString());
                        }
                        else
                        {
                            // All stages are done or no task survived: the last thread raises
                            // Complete, while the others still pass the barrier and then leave.
                            this.Progress(100, "OPTIMISING - COMPLETE");
                            this.Complete();
                        }
                    }                    
                    if (last)
                    {
                        lock (_threadCompleteCountLock)
                        {                        
                            _threadCompleteCount++;
                        }
                    }
                    //wait for all threads to reach complete stage
                    bool allDone = false;
                    // Polls every 250 ms until the last thread's own increment brings the count to
                    // _threadCount.
                    while (!allDone)
                    {
                        Thread.Sleep(250);
                        lock (_threadCompleteCountLock)
                        {
                            if (_threadCompleteCount >= _threadCount)
                            {
                                allDone = true;
                            }
                        }
                    }
                    // After the pause, every thread resets the counter for the next barrier, takes
                    // the new stage's end date and stops when no stage or task is left.
                    Thread.Sleep(1000);
                    lock (_threadCompleteCountLock)
                    {
                        _threadCompleteCount = 0;
                    }
                    end = GetEndDate();
                    if (_stage > _stageCnt || _taskCnt == 0)
                    {
                        done = true;
                    }
                }
                else
                {
                    string existingParams = "";
                    //APPEND EXISTING SETTINGS TO THE LIST
                    List<ObjParameter> pList = new List<ObjParameter>();
                    for (int i = 0; i < _settings.Count; i++) {
                        // Non-optimised settings come first, then this task's values;
                        // existingParams records only the task's values as key=value pairs joined
                        // by &.
                        if (!_settings[i].optimise)
                        {
                            pList.Add(_settings[i]);
                        }
                    }
                    for (int i = 0; i < t.parameters.Count; i++)
                    {
                        pList.Add(t.parameters[i]);
                        if(existingParams != "")
                        {
                            existingParams += "&";
                        }
                        existingParams += t.parameters[i].key + "=" + t.parameters[i].value;
                    }
                    
                    //LAUNCH MT4
                    string rFileName = GeneralUtils.CreateMT4Launch(baseDir, dir, expert, symbol, tf, 1, start, end, pList, _model.settings.mt4AccountBalance);
                    // CreateMT4Launch returns the report file name read after the run; the
                    // terminal runs minimised with launch.ini from this thread's folder, and the
                    // thread blocks until it exits, so each thread runs one test at a time.
                    System.Diagnostics.Process proc = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                    {
                        FileName = baseDir + "\\terminal.exe",
                        Arguments = baseDir + "\\launch.ini",
                        RedirectStandardOutput = false,
                        UseShellExecute = true,
                        RedirectStandardInput = false,
                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized,
                        CreateNoWindow = true                        
                    });
                    proc.WaitForExit();                    
                    // done is set whether or not a report appears.
                    t.done = true;

                    //GET RESULTS
                    string rFile = dataDir + "\\" + rFileName;
                    // A missing report marks the task not good, so later stages skip it and it is
                    // not counted as complete.
                    if (File.Exists(rFile))
                    {
                        t.result = GeneralUtils.GetResultsFromReport(rFile);
                        t.result.id = t.id;
                        t.result.symbol = _symbol;
                        t.result.parameters = pList;
                        t.result.param = existingParams;
                        // Scores the run against the M1 bars, the tick value and the account
                        // settings; the task's ranking profit comes from this result.
                        t.result.CalcResult(_priceData, _symbol.tickValue, _model.settings.mt4AccountBalance, _model.settings.accountMargin, _model.settings.accountCommission);
                        t.profit = t.result.profit;
                        lock (_resultsLock)
                        {
                            _results.Add(t.result);
                            // The list is re-sorted on every add, so readers of results see it
                            // ordered by profit.
                            _results = _results.OrderByDescending(o => o.profit).ToList();
                            _taskCompleteCnt++;
                        }
                        // Example: stage 2 of 2 with 10 tasks and 5 done gives 50 + 100/2/10*5 =
                        // 75; with a single stage, 5 of 10 done gives 50.
                        double prog = 100.0 / _stageCnt * (_stage - 1);
                        if (_stageCnt == 1)
                        {
                            prog = (100.0 / _taskCnt) * this._taskCompleteCnt;
                        }
                        else
                        {
                            prog += 100.0 / _stageCnt / _taskCnt * this._taskCompleteCnt;
                        }
                        this.Progress(prog, "OPTIMISING - STAGE " + _stage.ToString() + " - " + _taskCompleteCnt.ToString() + "/" + _taskCnt.ToString());
                    }
                    else
                    {
                        t.good = false;
                    }                    
                }
            }
        }

        /// <summary>
        /// Returns a new list holding the current results, filled under the lock so the caller can
        /// iterate it while workers keep adding.
        /// </summary>
        public List<ObjMT4Result> results
        {
            get
            {
                List<ObjMT4Result> ret = new List<ObjMT4Result>();
                lock (_resultsLock)
                {
                    foreach (ObjMT4Result r in _results)
                    {
                        ret.Add(r);
                    }
                }
                return ret;
            }
        }

        public bool exit
        {
            get
            {
                return _exit;
            }
        }

        /// <summary>
        /// Only sets the flag; each step of this class notices it at its next check and raises
        /// Complete from there.
        /// </summary>
        public void Exit()
        {
            _exit = true;
        }
    }
}
