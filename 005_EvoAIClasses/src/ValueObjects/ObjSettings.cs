/*
 * Holds one set of application settings as mutable fields behind public get/set properties. The
 * settings cover a path, a data folder, download, export and tester dates, export flags, tester
 * options and account figures. Every property reads or writes its own field directly, with no
 * validation, conversion or cross-checking, so any value a caller assigns is kept as given. Apart
 * from the commission, a new instance starts with the language defaults until a caller fills it
 * in.
 */
using EvoAI.Classes.Utils;
using System.Text.Json;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjSettings
    {
        // properties
        private string _mt4Path;
        /// <summary>
        /// None of the fields below has an initializer. A fresh instance therefore holds null for
        /// every string, 0 for every int and false for every bool until a property is set.
        /// </summary>
        private string _dataFolder;
        /// <summary>
        /// Dates are stored as plain strings, so no format is enforced here. Nothing checks that a
        /// start date comes before its matching end date, and the stored text is returned
        /// unchanged.
        /// </summary>
        private string _downloadStartDate;
        private string _dayLightSavings;
        private int _gmtOffset;
        private string _exportStartDate;
        private string _exportEndDate;
        /// <summary>
        /// The nine export flags are independent. Any number of them, including none, can be true
        /// at once, and nothing here checks their combination.
        /// </summary>
        private bool _exportM1;
        private bool _exportM5;
        private bool _exportM15;
        private bool _exportM30;
        private bool _exportH1;
        private bool _exportH4;
        private bool _exportD1;
        private bool _exportW1;
        private bool _exportMN;
        private string _mt4TesterStartDate;
        private string _mt4TesterEndDate;
        private string _mt4TesterSymbol;
        /// <summary>
        /// The tester time frame is a single int kept apart from the export flags. Any value is
        /// accepted, including 0 or a negative.
        /// </summary>
        private int _mt4TesterTimeFrame;
        private string _mt4TesterOptimisationType;
        private string _accountCurrency;
        private string _mt4TesterExpertAdvisor;
        /// <summary>
        /// Both core counts accept any int, including 0 or negatives. No clamping or comparison
        /// between the two counts happens in this class.
        /// </summary>
        private int _mt4TesterCPUCores;
        private int _mt4TesterInitialisationCPUCores;
        private bool _mt4TesterRequiresInitialisation;
        /// <summary>
        /// Balance and margin are ints, so fractional amounts cannot be held. A caller converting
        /// from a decimal figure decides how it is rounded.
        /// </summary>
        private int _mt4AccountBalance;
        private int _accountMargin;
        // -1 until a saved value is read, so that a saved zero commission is told from a missing one.
        private int _accountCommission = -1;

        /// <summary>
        /// Every property follows the same pattern as this one. Setting a value only overwrites the
        /// field, and reading returns the last value set or the default.
        /// </summary>
        public string mt4Path
        {
            get { return _mt4Path; }
            set { _mt4Path = value; }
        }

        public string dataFolder
        {
            get { return _dataFolder; }
            set { _dataFolder = value; }
        }

        public string downloadStartDate
        {
            get { return _downloadStartDate; }
            set { _downloadStartDate = value; }
        }

        public string dayLightSavings
        {
            get { return _dayLightSavings; }
            set { _dayLightSavings = value; }
        }

        /// <summary>
        /// Any int is accepted as the offset; no range or unit is enforced here.
        /// </summary>
        public int gmtOffset
        {
            get { return _gmtOffset; }
            set { _gmtOffset = value; }
        }

        public string exportStartDate
        {
            get { return _exportStartDate; }
            set { _exportStartDate = value; }
        }

        public string exportEndDate
        {
            get { return _exportEndDate; }
            set { _exportEndDate = value; }
        }


        public bool exportM1
        {
            get { return _exportM1; }
            set { _exportM1 = value; }
        }

        public bool exportM5
        {
            get { return _exportM5; }
            set { _exportM5 = value; }
        }

        public bool exportM15
        {
            get { return _exportM15; }
            set { _exportM15 = value; }
        }

        public bool exportM30
        {
            get { return _exportM30; }
            set { _exportM30 = value; }
        }

        public bool exportH1
        {
            get { return _exportH1; }
            set { _exportH1 = value; }
        }

        public bool exportH4
        {
            get { return _exportH4; }
            set { _exportH4 = value; }
        }

        public bool exportD1
        {
            get { return _exportD1; }
            set { _exportD1 = value; }
        }

        public bool exportW1
        {
            get { return _exportW1; }
            set { _exportW1 = value; }
        }

        public bool exportMN
        {
            get { return _exportMN; }
            set { _exportMN = value; }
        }

        public string mt4TesterStartDate
        {
            get { return _mt4TesterStartDate; }
            set { _mt4TesterStartDate = value; }
        }

        public string mt4TesterEndDate
        {
            get { return _mt4TesterEndDate; }
            set { _mt4TesterEndDate = value; }
        }

        public string mt4TesterSymbol
        {
            get { return _mt4TesterSymbol; }
            set { _mt4TesterSymbol = value; }
        }

        public int mt4TesterTimeFrame
        {
            get { return _mt4TesterTimeFrame; }
            set { _mt4TesterTimeFrame = value; }
        }

        public string mt4TesterOptimisationType
        {
            get { return _mt4TesterOptimisationType; }
            set { _mt4TesterOptimisationType = value; }
        }

        public string accountCurrency
        {
            get { return _accountCurrency; }
            set { _accountCurrency = value; }
        }

        public string mt4TesterExpertAdvisor
        {
            get { return _mt4TesterExpertAdvisor; }
            set { _mt4TesterExpertAdvisor = value; }
        }

        public int mt4TesterCPUCores
        {
            get { return _mt4TesterCPUCores; }
            set { _mt4TesterCPUCores = value; }
        }

        public int mt4TesterInitialisationCPUCores
        {
            get { return _mt4TesterInitialisationCPUCores; }
            set { _mt4TesterInitialisationCPUCores = value; }
        }

        public bool mt4TesterRequiresInitialisation
        {
            get { return _mt4TesterRequiresInitialisation; }
            set { _mt4TesterRequiresInitialisation = value; }
        }

        public int mt4AccountBalance
        {
            get { return _mt4AccountBalance; }
            set { _mt4AccountBalance = value; }
        }

        public int accountMargin
        {
            get { return _accountMargin; }
            set { _accountMargin = value; }
        }


        /// <summary>
        /// Reading this before any assignment returns -1 rather than 0. The setter takes any int,
        /// so -1 can also arrive from a caller, and a calculation using the commission has to allow
        /// for a negative value.
        /// </summary>
        public int accountCommission
        {
            get { return _accountCommission; }
            set { _accountCommission = value; }
        }
    }
}
