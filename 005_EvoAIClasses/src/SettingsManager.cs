/*
 * Holds the application settings in an ObjSettings object persisted as Settings.json in an EvoAI
 * folder under roaming application data. The constructor creates that folder and calls load, which
 * either reads the file and fills selected unset fields with defaults, or builds a full default
 * set and writes it. Each property reads straight from the object. Each setter stores the value
 * and at once rewrites the whole file through save, so setting several properties writes the file
 * once per property. Defaults that load fills in for an existing file stay in memory and reach
 * disk only with the next save.
 */
using EvoAI.Classes.Contants;
using EvoAI.Classes.Model;
using EvoAI.Classes.ValueObjects;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;

namespace EvoAI.Classes
{
    internal class SettingsManager
    {
        private Model.Model _model = Model.Model.GetInstance();
        /// <summary>
        /// Writes made directly to this field bypass save; they reach disk only when a property
        /// setter or save next runs.
        /// </summary>
        internal ObjSettings _settings;
        private string _path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\EvoAI";
        private string _file = "Settings.json";

        /// <summary>
        /// load sets no value for mt4Path, neither when filling an existing file's gaps nor in the
        /// new defaults, so this holds whatever the file or ObjSettings provides.
        /// </summary>
        public string mt4Path
        {
            get
            {
                return _settings.mt4Path;
            }
            set
            {
                _settings.mt4Path = value;
                save();
            }
        }

        /// <summary>
        /// Defaults to C:\EvoAI only when no settings file exists; an existing file's value is not
        /// checked.
        /// </summary>
        public string dataFolder
        {
            get
            {
                return _settings.dataFolder;
            }
            set
            {
                _settings.dataFolder = value;
                save();
            }
        }

        /// <summary>
        /// Date settings are strings in year-month-day form, zero-padded as load builds them; for
        /// example, month 3 and day 7 give "03" and "07".
        /// </summary>
        public string downloadStartDate
        {
            get
            {
                return _settings.downloadStartDate;
            }
            set
            {
                _settings.downloadStartDate = value;
                save();
            }
        }

        /// <summary>
        /// When a loaded file lacks this value, load sets it to DayLightSavingTypes.NONE and also
        /// resets gmtOffset to 0.
        /// </summary>
        public string dayLightSavings
        {
            get
            {
                return _settings.dayLightSavings;
            }
            set
            {
                _settings.dayLightSavings = value;
                save();
            }
        }

        /// <summary>
        /// Not filled in on its own; load resets it to 0 only together with a missing
        /// dayLightSavings.
        /// </summary>
        public int gmtOffset
        {
            get
            {
                return _settings.gmtOffset;
            }
            set
            {
                _settings.gmtOffset = value;
                save();
            }
        }

        public string exportStartDate
        {
            get
            {
                return _settings.exportStartDate;
            }
            set
            {
                _settings.exportStartDate = value;
                save();
            }
        }

        public string exportEndDate
        {
            get
            {
                return _settings.exportEndDate;
            }
            set
            {
                _settings.exportEndDate = value;
                save();
            }
        }

        /// <summary>
        /// load sets none of the export timeframe flags, so they keep what the file or ObjSettings
        /// provides.
        /// </summary>
        public bool exportM1
        {
            get
            {
                return _settings.exportM1;
            }
            set
            {
                _settings.exportM1 = value;
                save();
            }
        }

        public bool exportM5
        {
            get
            {
                return _settings.exportM5;
            }
            set
            {
                _settings.exportM5 = value;
                save();
            }
        }

        public bool exportM15
        {
            get
            {
                return _settings.exportM15;
            }
            set
            {
                _settings.exportM15 = value;
                save();
            }
        }

        public bool exportM30
        {
            get
            {
                return _settings.exportM30;
            }
            set
            {
                _settings.exportM30 = value;
                save();
            }
        }

        public bool exportH1
        {
            get
            {
                return _settings.exportH1;
            }
            set
            {
                _settings.exportH1 = value;
                save();
            }
        }

        public bool exportH4
        {
            get
            {
                return _settings.exportH4;
            }
            set
            {
                _settings.exportH4 = value;
                save();
            }
        }

        public bool exportD1
        {
            get
            {
                return _settings.exportD1;
            }
            set
            {
                _settings.exportD1 = value;
                save();
            }
        }

        public bool exportW1
        {
            get
            {
                return _settings.exportW1;
            }
            set
            {
                _settings.exportW1 = value;
                save();
            }
        }

        public bool exportMN
        {
            get
            {
                return _settings.exportMN;
            }
            set
            {
                _settings.exportMN = value;
                save();
            }
        }

        public string mt4TesterStartDate
        {
            get
            {
                return _settings.mt4TesterStartDate;
            }
            set
            {
                _settings.mt4TesterStartDate = value;
                save();
            }
        }

        public string mt4TesterEndDate
        {
            get
            {
                return _settings.mt4TesterEndDate;
            }
            set
            {
                _settings.mt4TesterEndDate = value;
                save();
            }
        }

        public string mt4TesterSymbol
        {
            get
            {
                return _settings.mt4TesterSymbol;
            }
            set
            {
                _settings.mt4TesterSymbol = value;
                save();
            }
        }

        /// <summary>
        /// A loaded value of 0 counts as unset and becomes TimeFrameTypes.M5.
        /// </summary>
        public int mt4TesterTimeFrame
        {
            get
            {
                return _settings.mt4TesterTimeFrame;
            }
            set
            {
                _settings.mt4TesterTimeFrame = value;
                save();
            }
        }

        public string mt4TesterOptimisationType
        {
            get
            {
                return _settings.mt4TesterOptimisationType;
            }
            set
            {
                _settings.mt4TesterOptimisationType = value;
                save();
            }
        }

        public string mt4TesterExpertAdvisor
        {
            get
            {
                return _settings.mt4TesterExpertAdvisor;
            }
            set
            {
                _settings.mt4TesterExpertAdvisor = value;
                save();
            }
        }

        /// <summary>
        /// load does not fill in this value or mt4TesterInitialisationCPUCores, neither for an
        /// existing file nor in the new defaults.
        /// </summary>
        public int mt4TesterCPUCores
        {
            get
            {
                return _settings.mt4TesterCPUCores;
            }
            set
            {
                _settings.mt4TesterCPUCores = value;
                save();
            }
        }

        public int mt4TesterInitialisationCPUCores
        {
            get
            {
                return _settings.mt4TesterInitialisationCPUCores;
            }
            set
            {
                _settings.mt4TesterInitialisationCPUCores = value;
                save();
            }
        }

        /// <summary>
        /// True in the new defaults; for an existing file, the stored value is kept.
        /// </summary>
        public bool mt4TesterRequiresInitialisation
        {
            get
            {
                return _settings.mt4TesterRequiresInitialisation;
            }
            set
            {
                _settings.mt4TesterRequiresInitialisation = value;
                save();
            }
        }

        public string accountCurrency
        {
            get
            {
                return _settings.accountCurrency;
            }
            set
            {
                _settings.accountCurrency = value;
                save();
            }
        }

        /// <summary>
        /// A loaded 0 is replaced by 500, just as a loaded mt4AccountBalance of 0 is replaced by
        /// 10000.
        /// </summary>
        public int accountMargin
        {
            get
            {
                return _settings.accountMargin;
            }
            set
            {
                _settings.accountMargin = value;
                save();
            }
        }

        public int mt4AccountBalance
        {
            get
            {
                return _settings.mt4AccountBalance;
            }
            set
            {
                _settings.mt4AccountBalance = value;
                save();
            }
        }

        /// <summary>
        /// Only a negative loaded value is replaced by 500, so a stored 0 is kept as a valid
        /// commission.
        /// </summary>
        public int accountCommission
        {
            get
            {
                return _settings.accountCommission;
            }
            set
            {
                _settings.accountCommission = value;
                save();
            }
        }

        /// <summary>
        /// The folder must exist before load, because a missing file leads load to save the new
        /// defaults into it.
        /// </summary>
        public SettingsManager()
        {
            Directory.CreateDirectory(_path);
            load();
        }

        /// <summary>
        /// tmpYesterday is built from local time minus one day, so AddDays handles month and year
        /// rollover before the parts are padded.
        /// </summary>
        public void load()
        {
            DateTime tmpDT = DateTime.Now;
            tmpDT = tmpDT.AddDays(-1);
            string tmpYesterday = tmpDT.Year.ToString() + "-" + tmpDT.Month.ToString().PadLeft(2, '0') + "-" + tmpDT.Day.ToString().PadLeft(2, '0');

            if (File.Exists(_path+"\\" + _file))
            {
                // Load settings
                string tmpFile = File.ReadAllText(_path + "\\" + _file);
                // A field below is null or 0 when the file lacked it or stored it as null or 0;
                // the checks treat that as unset.
                _settings = JsonSerializer.Deserialize<ObjSettings>(tmpFile);

                // Check fields
                if (_settings.downloadStartDate == null)
                {
                    _settings.downloadStartDate = tmpYesterday;
                }

                if (_settings.dayLightSavings == null)
                {
                    _settings.dayLightSavings = DayLightSavingTypes.NONE;
                    _settings.gmtOffset = 0;
                }

                // Missing export and tester dates each default to yesterday's date string.
                if (_settings.exportStartDate == null)
                {
                    _settings.exportStartDate = tmpYesterday;
                }
                if (_settings.exportEndDate == null)
                {
                    _settings.exportEndDate = tmpYesterday;
                }

                if (_settings.mt4TesterStartDate == null)
                {
                    _settings.mt4TesterStartDate = tmpYesterday;
                }
                if (_settings.mt4TesterEndDate == null)
                {
                    _settings.mt4TesterEndDate = tmpYesterday;
                }
                // A missing mt4TesterSymbol falls back to EURUSD, and a missing accountCurrency
                // falls back to USD.
                if (_settings.mt4TesterSymbol == null)
                {
                    _settings.mt4TesterSymbol = "EURUSD";
                }
                if (_settings.mt4TesterTimeFrame == 0)
                {
                    _settings.mt4TesterTimeFrame = TimeFrameTypes.M5;
                }
                if (_settings.accountCurrency == null)
                {
                    _settings.accountCurrency = "USD";
                }
                if (_settings.accountMargin == 0)
                {
                    _settings.accountMargin = 500;
                }
                if (_settings.mt4AccountBalance == 0)
                {
                    _settings.mt4AccountBalance = 10000;
                }
                if (_settings.accountCommission < 0)
                {
                    _settings.accountCommission = 500;
                }

            }
            else
            {
                // Create default settings
                _settings = new ObjSettings();
                _settings.dataFolder = "C:\\EvoAI";
                _settings.downloadStartDate = tmpYesterday;
                _settings.gmtOffset = 0;
                _settings.dayLightSavings = DayLightSavingTypes.NONE;
                _settings.exportStartDate = tmpYesterday;
                _settings.exportEndDate = tmpYesterday;
                _settings.mt4TesterStartDate = tmpYesterday;
                _settings.mt4TesterEndDate = tmpYesterday;
                _settings.mt4TesterSymbol = "EURUSD";
                _settings.mt4TesterTimeFrame = TimeFrameTypes.M5;
                _settings.mt4TesterRequiresInitialisation = true;
                _settings.accountCurrency = "USD";
                _settings.accountMargin = 500;
                _settings.mt4AccountBalance = 10000;
                _settings.accountCommission = 500;

                // Saved at once, so the next start reads this file instead of rebuilding the
                // defaults.
                save();
            }
        }

        // Save settings
        public void save()
        {
            // Serialises the whole object and overwrites the file in one write; every property
            // setter ends here.
            string tmpData = JsonSerializer.Serialize(_settings);
            File.WriteAllText(_path+"\\"+_file, tmpData);
        }

    }

    
}
