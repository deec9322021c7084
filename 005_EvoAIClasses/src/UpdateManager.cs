/*
 * Checks in the background whether a different application version is published and, on request,
 * hands over to an installer. The constructor starts a thread running Load. Load downloads a
 * version string and, when it is non-empty and differs from the model's version, stores that
 * version and the installer URL on the model and sets updateRequired; initialised is set when the
 * check ends. ShowUpdate shows the update popup modally. Then, unless the model is already
 * exiting, it starts EvoAIUpdate.exe from the Update folder if that file exists, and closes the
 * main window.
 */
using EvoAI.Classes;
using EvoAI.Classes.Helpers;
using EvoAI.Classes.Model;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using EvoAI.PopupWindows;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Threading;

namespace EvoAI.Classes
{
    public class UpdateManager
    {
        private Model.Model _model = Model.Model.GetInstance();
        /// <summary>
        /// Ends with a backslash so that file names can be appended directly.
        /// </summary>
        private string _path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EvoAI" + "\\Update\\";

        private Thread _thread;
        private bool _initialised;
        private bool _updateRequired;

        public bool initialised
        {
            get { return _initialised; }
        }

        public bool updateRequired
        {
            get { return _updateRequired; }
        }

        public UpdateManager()
        {
            _thread = new Thread(() =>
            {
                Load();
            });
            _thread.Start();
        }

        private void Load()
        {

            bool tmpUpdateRequired = false;
            string tmpUpdateVersion = "";

            // Check minimum version
            String tmpEPMinimumVersion = GeneralUtils.ServiceUrl("https://downloads.example/evoai/update/version.txt");
            using (var wb = new WebClient())
            {
                byte[] tmpResponse = null;
                bool tmpValidResponse = false;

                try
                {
                    tmpResponse = wb.DownloadData(tmpEPMinimumVersion);
                    tmpValidResponse = true;
                }
                catch (WebException)
                {
                }


                // A WebException leaves the check negative, so a failed request never reports an
                // update.
                if (tmpValidResponse)
                {
                    string response = BinaryUtils.BytesToString(tmpResponse).Trim();
                    if (response != null && response.Length > 0)
                    {
                        tmpUpdateVersion = response;
                        // Any difference counts, not only a higher version: "1.2" against "1.2.0",
                        // or an older published version, also sets the flag.
                        if (response != _model.version)
                        {
                            tmpUpdateRequired = true;
                        }
                    }
                }
            }

            if (tmpUpdateRequired)
            {
                _model.updateVersion = tmpUpdateVersion;
                _model.updateURL = GeneralUtils.ServiceUrl("https://downloads.example/evoai/update/EvoAIUpdate.exe");
                _updateRequired = true;
            }

            _initialised = true;
        }

        public void ShowUpdate()
        {
            PopupWindowUpdate tmpPopupWindowUpdate = new PopupWindowUpdate();
            tmpPopupWindowUpdate.ShowDialog();

            if (_model.exit == false)
            {
                if (File.Exists(_path + "EvoAIUpdate.exe"))
                {
                    try
                    {
                        var proc = Process.Start(_path + "EvoAIUpdate.exe");
                    }
                    catch (Exception)
                    {
                        // empty
                    }
                    // exit is set and the window closed even if Process.Start threw, as long as
                    // the installer file exists.
                    _model.exit = true;
                    _model.window.Close();
                }
            }
        }
    }
}
