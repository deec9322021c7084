/*
 * Stores one parameter list per EA name as <ea>.json in a settings folder under the roaming
 * application data folder, which the constructor creates if it is missing. SaveSettings wraps the
 * list in ObjEASettings and overwrites the file; LoadSettings reverses this.
 */
using EvoAI.Classes.Model;
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;

namespace EvoAI.Classes
{
    internal class MT4EASettingsManager
    {
        private Model.Model _model = Model.Model.GetInstance();
        private string _path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + "R4FAITrader\\MT4Settings";

        public MT4EASettingsManager()
        {
            Directory.CreateDirectory(_path);
        }

        public void SaveSettings(string ea, List<ObjParameter> settings)
        {
            ObjEASettings tmpSettings = new ObjEASettings();
            tmpSettings.settings = settings;
            string tmpJson = JsonSerializer.Serialize(tmpSettings);
            File.WriteAllText(_path + "\\" + ea + ".json", tmpJson);
        }

        /// <summary>
        /// Returns null when the file is missing or holds invalid JSON, so callers must treat null
        /// as meaning no saved settings.
        /// </summary>
        public List<ObjParameter> LoadSettings(string ea)
        {
            if (File.Exists(_path + "\\" + ea + ".json"))
            {
                string tmpJson = File.ReadAllText(_path + "\\" + ea + ".json");
                try
                {
                    ObjEASettings tmpSettings = JsonSerializer.Deserialize<ObjEASettings>(tmpJson);
                    return tmpSettings.settings;
                }
                catch (JsonException)
                {
                    // empty
                }
            }
            return null;
        }

    }
}
