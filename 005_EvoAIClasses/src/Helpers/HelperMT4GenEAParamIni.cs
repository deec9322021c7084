/*
 * Produces a settings .ini file for an expert by running the copied MT4 terminal in the
 * threads\thread1 folder. Initialise runs on a new thread started by Execute. It copies the expert
 * file into the base data path, writes a launch file and starts terminal.exe with that file. It
 * then blocks until the terminal exits and copies the .ini file that the tester left into the
 * settings folder. WasSuccessful reports true only if that .ini file was found.
 */
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace EvoAI.Classes.Helpers
{
    public class HelperMT4GenEAParamIni : HelperBase
    {
        private Thread _thread;
        private string _mt4Base = "";
        private string _dataPath = "";
        private string _ea = "";
        private bool _success = false;

        public bool WasSuccessful()
        {
            return _success;
        }

        public void Execute(string ea, string mt4Base, string baseDataPath)
        {
            _ea = ea;
            _mt4Base = mt4Base;
            _dataPath = baseDataPath;

            _thread = new Thread(() =>
            {
                Initialise();
            });
            _thread.Start();
        }

        private void Initialise()
        {
            string mt4Path = GeneralUtils.GetDataPathForMT4(_mt4Base);
            // When no data path is found for the MT4 install, nothing is copied or run, and
            // Complete is still called.
            if (mt4Path != "")
            {
                string baseFile = mt4Path + "\\MQL4\\Experts\\" + _ea;
                string destFile = _dataPath + "\\MQL4\\Experts\\" + _ea;

                GeneralUtils.CopyFile(baseFile, destFile);


                string currPath = _dataPath + "\\threads\\thread1";
                string currPathData = GeneralUtils.GetDataPathForMT4(currPath) + "\\tester";

                string eaFile = Path.GetFileName(_ea);
                // Drops the last four characters, a four-character extension such as .ex4, so
                // MyEA.ex4 becomes MyEA; that name is used for the launch file and for the .ini
                // file name.
                eaFile = eaFile.Substring(0, eaFile.Length-4);

                GeneralUtils.CreateMT4Launch(currPath, currPathData, eaFile, "EURUSD", "M5", 1, new DateTime(2020, 2, 10), new DateTime(2020, 2, 11), new List<ObjParameter>(), 10000);
                Process process = new Process();

                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = currPath + "\\terminal.exe";
                startInfo.Arguments = currPath + "\\launch.ini";
                startInfo.RedirectStandardOutput = false;
                startInfo.UseShellExecute = true;
                startInfo.RedirectStandardInput = false;
                startInfo.WindowStyle = ProcessWindowStyle.Minimized;
                startInfo.CreateNoWindow = true;

                process.StartInfo = startInfo;
                process.Start();

                // Blocks this helper's thread until the terminal closes, because the .ini file is
                // only looked for afterwards.
                process.WaitForExit();

                string iniFile = currPathData + "\\" + eaFile + ".ini";
                if (File.Exists(iniFile))
                {
                    GeneralUtils.CopyFile(iniFile, _dataPath + "\\settings\\" + eaFile + ".ini");
                    _success = true;
                }

            }

            Complete();
        }
    }
}
