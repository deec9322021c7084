/*
 * Prepares a working folder for parallel MT4 runs, with one copied terminal install per CPU
 * thread, all sharing one MQL4 folder and one tester history folder. Initialise runs on a new
 * thread started by Execute. It creates the threads, settings and shared folders and copies MQL4
 * from the install's data path into the shared folder. For each thread it then copies the install,
 * runs that copy's terminal.exe until it closes, and replaces the copy's tester\history and MQL4
 * folders with junctions into the shared folder.
 */
using EvoAI.Classes.Utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace EvoAI.Classes.Helpers
{
    public class HelperMT4Initialise : HelperBase
    {
        private Thread _thread;
        private string _mt4Base = "";
        private string _dataPath = "";
        private int _cpuThreads;
        private bool _success = false;
        public void Execute(int cpuThreads, string mt4Base, string baseDataPath)
        {
            // Reset so that a repeated run does not keep an earlier result.
            _success = false;
            _cpuThreads = cpuThreads;
            _mt4Base = mt4Base;
            _dataPath = baseDataPath;

            _thread = new Thread(() =>
            {
                Initialise();
            });
            _thread.Start();
        }

        public bool WasSuccessful()
        {
            return _success;
        }

        private void Initialise()
        {
            if (!Directory.Exists(_dataPath))
            {
                Directory.CreateDirectory(_dataPath);
            }
            int i;
            string mt4Path = GeneralUtils.GetDataPathForMT4(_mt4Base);
            string mt4Terminal = GeneralUtils.GetMT4TerminalPath();
            int foundThreads = 0;
            // Both the install's data path and the terminal path must be found; otherwise no
            // folder beyond _dataPath is made and no thread is counted.
            if (mt4Path != "" && mt4Terminal != "")
            {
                string threadsPath = _dataPath + "\\threads";
                if (!Directory.Exists(threadsPath))
                {
                    Directory.CreateDirectory(threadsPath);
                }

                if (!Directory.Exists(_dataPath + "\\settings"))
                {
                    Directory.CreateDirectory(_dataPath + "\\settings");
                }


                string sharedPath = _dataPath + "\\shared";
                GeneralUtils.CopyFolder(mt4Path + "\\MQL4", sharedPath + "\\MQL4");

                if (!Directory.Exists(sharedPath + "\\history"))
                {
                    Directory.CreateDirectory(sharedPath + "\\history");
                }

                // Thread folders are numbered from 1, so the first one is thread1, the folder
                // HelperMT4GenEAParamIni runs its terminal from.
                for (i = 1; i <= _cpuThreads; i++)
                {
                    // Returns at once when the model asks to exit, before _success is set or
                    // Complete is called.
                    if (_model.exit)
                    {
                        return;
                    }
                    string thread = threadsPath + "\\thread" + i;
                    if (!Directory.Exists(thread))
                    {
                        Directory.CreateDirectory(thread);
                    }

                    GeneralUtils.CopyFolder(_mt4Base, thread);

                    string dataFolder = GeneralUtils.GetDataPathForMT4(thread);
                    Process process = new Process();

                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = thread + "\\terminal.exe";
                    startInfo.RedirectStandardOutput = false;
                    startInfo.UseShellExecute = false;
                    startInfo.RedirectStandardInput = false;
                    startInfo.WindowStyle = ProcessWindowStyle.Maximized;
                    process.StartInfo = startInfo;
                    process.Start();

                    // Each terminal is waited on before the next copy starts, and its data folder
                    // is looked up again only after it has exited.
                    process.WaitForExit();

                    dataFolder = GeneralUtils.GetDataPathForMT4(thread);
                    if (dataFolder != "")
                    {
                        // A thread counts toward success only when an account server is found for
                        // it, but its junctions are made either way.
                        if (GeneralUtils.GetAccountServerMT4(thread) != "")
                        {
                            foundThreads++;
                        }
                        //Create Junction
                        if (Directory.Exists(dataFolder + "\\tester\\history"))
                        {
                            // The real folder is deleted with its contents so that the path can
                            // become a junction to shared\history, which lets every thread's
                            // tester read the same history files.
                            Directory.Delete(dataFolder + "\\tester\\history", true);
                        }
                        if (!JunctionPoint.Exists(dataFolder + "\\tester\\history"))
                        {
                            JunctionPoint.Create(dataFolder + "\\tester\\history", sharedPath + "\\history", true);
                        }
                        //Create Junction
                        if (Directory.Exists(dataFolder + "\\MQL4"))
                        {
                            // The same swap is made for MQL4, so an expert copied into shared\MQL4
                            // is seen by every thread.
                            Directory.Delete(dataFolder + "\\MQL4", true);
                        }
                        if (!JunctionPoint.Exists(dataFolder + "\\MQL4"))
                        {
                            JunctionPoint.Create(dataFolder + "\\MQL4", sharedPath + "\\MQL4", true);
                        }
                    }
                    // Integer division means that with 3 threads the reports are 33, 66 and 100.
                    Progress(100 * i / _cpuThreads, "");
                }
            }
            // When _cpuThreads is 0 the loop never runs and 0 equals 0, so the run reports
            // success.
            if (foundThreads == _cpuThreads)
            {
                _success = true;
            }
            Complete();
        }
    }
}
