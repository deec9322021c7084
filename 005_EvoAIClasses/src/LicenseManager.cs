/*
 * Keeps a licence (email, key and folder path) in an encrypted JSON file under the roaming
 * application data folder, and exchanges it with the service for an identifier. The constructor
 * starts a thread that runs Load: a stored licence whose path matches the current folder is
 * re-activated, while one with another path has its file deleted, and initialised is set
 * afterwards. DoActivation posts the key and email to the service's activate.php and keeps a
 * trimmed reply only when it is 36 characters long. Activate builds a new licence, runs
 * DoActivation and writes the file only when such an identifier is held.
 */
using EvoAI.Classes;
using EvoAI.Classes.Helpers;
using EvoAI.Classes.Model;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace EvoAI.Classes
{
    public class LicenseManager
    {
        private Model.Model _model = Model.Model.GetInstance();
        private string _file = "License.json";
        private string _path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EvoAI";
        private Thread _thread;
        private ObjLicense _license;
        private string _identifier = "";
        private bool _initialised;

        public string identifier
        {
            get { return _identifier; }
        }

        public bool initialised
        {
            get { return _initialised; }
        }

        public string email
        {
            get
            {
                if(_license == null)
                {
                    return "";
                } else
                {
                    return _license.email;
                }
            }
        }

        /// <summary>
        /// Returns at once; identifier and email are only meaningful after initialised turns true.
        /// </summary>
        public LicenseManager()
        {

            _thread = new Thread(() =>
            {
                Load();
            });
            _thread.Start();
        }

        private void Load()
        {
            if (File.Exists(_path + "\\" + _file))
            {
                string tmpFileContent = File.ReadAllText(_path + "\\" + _file);
                tmpFileContent = CryptUtils.DecryptText(tmpFileContent, "");
                _license = JsonSerializer.Deserialize<ObjLicense>(tmpFileContent);
                // A licence recorded for another path is dropped from disk and any delete error is
                // ignored; no activation runs, so identifier stays empty.
                if (_license.path != _path)
                {
                    try
                    {
                        File.Delete(_path + "\\" + _file);   
                    } catch (Exception)
                    {
                        // empty
                    }
                }
                else
                {
                    DoActivation();
                }

            }
            // Reached whether or not a file existed; if reading, decrypting or deserialising
            // throws, the thread ends before this line and initialised stays false.
            _initialised = true;
        }

        public void Activate(string email, string key)
        {
            _license = new ObjLicense();
            _license.email = email;
            _license.key = key;
            _license.path = _path;
            DoActivation();
            // Nothing is written unless an identifier of exactly 36 characters is held after
            // DoActivation.
            if ((_identifier != null) && (_identifier.Length == 36))
            {
                string tmpSerializedContent = System.Text.Json.JsonSerializer.Serialize(_license);
                tmpSerializedContent = CryptUtils.EncryptText(tmpSerializedContent, "LICENSE_ENCRYPTION_KEY");
                File.WriteAllText(_path + "\\" + _file, tmpSerializedContent);
            };
        }

        private void DoActivation()
        {
            string ep = _model.serviceLocation + "activate.php";
            var reqparm = new NameValueCollection();
            reqparm.Add("key", _license.key);
            reqparm.Add("email", _license.email);
            using (var wb = new WebClient())
            {
                string encoded = Convert.ToBase64String(Encoding.ASCII.GetBytes("SERVICE_USER:SERVICE_PASSWORD"));
                wb.Headers[HttpRequestHeader.Authorization] = string.Format("Basic {0}", encoded);

                byte[] response = null;
                try
                {
                    // A WebException leaves response null, so identifier is left unchanged; other
                    // exception types propagate to the caller.
                    response = wb.UploadValues(ep, reqparm);
                }
                catch (WebException)
                {
                }

                if (response != null && response.Length > 0)
                {
                    string tmpResponse = BinaryUtils.BytesToString(response);
                    if (tmpResponse != null)
                    {
                        tmpResponse = tmpResponse.Trim();
                        if (tmpResponse.Length == 36)
                        {
                            this._identifier = tmpResponse;
                        }
                    }
                }
            }
        }

    }
}
