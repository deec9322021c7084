/*
 * Describes one tradable symbol and derives its price step, digits, lot size and money value per
 * point. The constructor fixes the static figures from the name alone. init asks a load helper for
 * bars, and initComplete then sets current from the last close or a live conversion rate, computes
 * tickValue and raises OnInitialised. Every settable property raises PropertyChanged through
 * NotifyPropertyChanged, which hands the call to the shared model's window thread when needed. The
 * model singleton supplies settings, currency conversion and that window.
 */
using EvoAI.Classes.Contants;
using EvoAI.Classes.Helpers;
using EvoAI.Classes.Model;
using EvoAI.Classes.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjHistorySymbol : INotifyPropertyChanged
    {
        private string _name;
        private int _days;
        private DateTime _start;
        private DateTime _end;
        private string _status;

        private double _point;
        private int _digits;
        private double _lotSize;
        private int _profitMode;
        private int _swapType;
        private int _marginCalcMode;
        private double _multiplier;
        private double _current;
        private double _tickValue;
        private bool _downloading;
        private bool _initialised;

        /// <summary>
        /// Raised by initComplete once current and tickValue are filled; the handler receives this
        /// symbol.
        /// </summary>
        internal delegate void InitialisedHandler(ObjHistorySymbol symbol);
        internal event InitialisedHandler OnInitialised;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when the model has no window or nobody has subscribed, so the setter calls
        /// inside the constructor raise nothing. Off the window's thread, the handlers run through
        /// window.Invoke, which waits for them to finish, instead of on the calling thread.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (_model.window != null && PropertyChanged != null)
            {
                if (_model.window.InvokeRequired)
                {
                    _model.window.Invoke(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
                    return;
                }
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged(nameof(name));
            }
        }
        public int days
        {
            get { return _days; }
            set
            {
                _days = value;
                NotifyPropertyChanged(nameof(days));
            }
        }
        public DateTime start
        {
            get { return _start; }
            set
            {
                _start = value;
                NotifyPropertyChanged(nameof(start));
            }

        }
        public DateTime end
        {
            get { return _end; }
            set
            {
                _end = value;
                NotifyPropertyChanged(nameof(end));
            }
        }
        public string status
        {
            get { return _status; }
            set
            {
                _status = value;
                NotifyPropertyChanged(nameof(status));
            }
        }
        public double point
        {
            get { return _point; }
            set
            {
                _point = value;
                NotifyPropertyChanged(nameof(point));
            }
        }
        public int digits
        {
            get { return _digits; }
            set
            {
                _digits = value;
                NotifyPropertyChanged(nameof(digits));
            }
        }
        public double lotSize
        {
            get { return _lotSize; }
            set {
                _lotSize = value;
                NotifyPropertyChanged(nameof(lotSize));
            }
        }
        public int profitMode
        {
            get { return _profitMode; }
            set {
                _profitMode = value;
                NotifyPropertyChanged(nameof(profitMode));
            }
        }
        public int swapType
        {
            get { return _swapType; }
            set {
                _swapType = value;
                NotifyPropertyChanged(nameof(swapType));
            }
        }
        public int marginCalcMode
        {
            get { return _marginCalcMode; }
            set {
                _marginCalcMode = value;
                NotifyPropertyChanged(nameof(marginCalcMode));
            }
        }
        public double multiplier
        {
            get { return _multiplier; }
            set
            {
                _multiplier = value;
                NotifyPropertyChanged(nameof(multiplier));
            }
        }
        public double current
        {
            get { return _current; }
            set
            {
                _current = value;
                NotifyPropertyChanged(nameof(current));
            }
        }
        public double tickValue
        {
            get { return _tickValue; }
            set
            {
                _tickValue = value;
                NotifyPropertyChanged(nameof(tickValue));
            }
        }
        /// <summary>
        /// Read-only text of tickValue rounded to five decimals, e.g. 0.666666 shows as 0.66667.
        /// </summary>
        public string tickValueStr
        {
            get { return _tickValue.ToString("0.00000"); }
        }
        public bool downloading
        {
            get { return _downloading; }
            set
            {
                _downloading = value;
                NotifyPropertyChanged(nameof(downloading));
            }
        }
        /// <summary>
        /// Only initComplete sets it, after current and tickValue are final; there is no setter and
        /// no change event.
        /// </summary>
        public bool initialised
        {
            get { return _initialised; }
        }

        /// <summary>
        /// Instance field initialisers run before the constructor body, so the setters called in
        /// the constructor already see the model.
        /// </summary>
        Model.Model _model = Model.Model.GetInstance();

        /// <summary>
        /// Three names get multiplier 0.1 and every other name gets 1. The switch then fixes point,
        /// digits and lot size: the listed names ending in JPY share point 0.001 with 3 digits, and
        /// any name not listed falls to the default of point 0.00001, 5 digits and lot size 100000.
        /// The profit, swap and margin codes are stored as given.
        /// </summary>
        public ObjHistorySymbol(string name)
        {
            this.name = name;
            status = "";
            if (this.name == "DEUIDXEUR" || this.name == "GBRIDXGBP" || this.name == "XAUUSD") multiplier = 0.1;
            else multiplier = 1;

            switch (this.name)
            {
                case "XAGUSD":
                    point = 0.001;
                    digits = 3;
                    lotSize = 1000;
                    profitMode = 0;
                    swapType = 0;
                    marginCalcMode = 0;
                    break;
                case "XAUUSD":
                case "DEUIDXEUR":
                case "GBRIDXGBP":
                    point = 0.01;
                    digits = 2;
                    // Inside this shared case, XAUUSD keeps the zero codes with lot size 100,
                    // while the two other names get lot size 1 and non-zero codes.
                    if (this.name == "XAUUSD")
                    {
                        lotSize = 100;
                        profitMode = 0;
                        swapType = 0;
                        marginCalcMode = 0;
                    }
                    else {
                        lotSize = 1;
                        profitMode = 1;
                        swapType = 3;
                        marginCalcMode = 1;
                    }
                    break;
                case "USDJPY":
                case "NZDJPY":
                case "GBPJPY":
                case "EURJPY":
                case "CHFJPY":
                case "CADJPY":
                case "AUDJPY":
                    point = 0.001;
                    digits = 3;
                    lotSize = 100000;
                    profitMode = 0;
                    swapType = 0;
                    marginCalcMode = 0;
                    break;
                default:
                    point = 0.00001;
                    digits = 5;
                    lotSize = 100000;
                    profitMode = 0;
                    swapType = 0;
                    marginCalcMode = 0;
                    break;
            }
        }

        HelperLoadTimeSeriesData _loadHelper;
        /// <summary>
        /// end must be set first, because it is passed as both bounds of the load request.
        /// initComplete runs when the helper raises OnComplete.
        /// </summary>
        public void init()
        {
            _loadHelper = new HelperLoadTimeSeriesData();
            _loadHelper.OnComplete += initComplete;
            _loadHelper.Execute(this, 1, end, end, _model.settings.gmtOffset);
        }

        void initComplete() {
            // Unsubscribed first so that a later OnComplete from the same helper cannot run this
            // again.
            _loadHelper.OnComplete -= initComplete;
            List<ObjTimeSeriesBar> bars = _loadHelper.GetData();
            // With no bars, current keeps its previous value (0 on a new symbol) unless a
            // conversion is found below.
            if (bars.Count > 0)
            {
                current = bars[bars.Count - 1].Close;
            }
            
            // Needs a name of at least six characters; otherwise Substring throws
            // ArgumentOutOfRangeException.
            string base_to_use = name.Substring(0, 3);
            string quote_to_use = name.Substring(3, 3);
            // fetch the conversion
            double current_conversion_value = _model.currencyExchange.GetConversion(base_to_use, quote_to_use, 1);
            if (current_conversion_value != 0) //if the conversion value exists, then make it the current value
            {
                current = current_conversion_value;
            }
            // Must come after current is final, because GetTickValue falls back to current when no
            // conversion rate exists.
            tickValue = GetTickValue();
            _initialised = true;
            if (OnInitialised != null) {
                // As in NotifyPropertyChanged, the handlers are run on the window's thread when
                // called from another thread.
                if (_model.window.InvokeRequired)
                {
                    _model.window.Invoke(OnInitialised, this);
                    return;
                }
                OnInitialised(this);
            }
        }
        /// <summary>
        /// Returns the money value of a one-point move on one lot, in the account currency. The
        /// difference below equals lotSize × point up to rounding: a default symbol gives 100000 ×
        /// 0.00001 = 1.0 and a listed JPY name gives 100000 × 0.001 = 100, both in the quote
        /// currency.
        /// </summary>
        public double GetTickValue()
        {
            double result = 0;
            if (name == "XAUUSD")
            {
                result = 0; // disabled so we get proper profit calcs
            }
            double profitCalc = lotSize;
            string profitCurrencyCode = _model.settings.accountCurrency; // profit must be in this currency
            string baseCurrencyCode = name.Substring(0, 3);
            string quoteCurrencyCode = name.Substring(3, 3);

            // For these two names the three letters from index 3 read "IDX", so the quote code is
            // replaced by the last three letters of the name.
            if (name == "DEUIDXEUR") quoteCurrencyCode = "EUR";
            else if (name == "GBRIDXGBP") quoteCurrencyCode = "GBP";

            // Takes a live base-to-quote rate when the exchange returns a non-zero value, and the
            // stored current price otherwise.
            double current_value = current; // current value of symbol
            double conversion = _model.currencyExchange.GetConversion(baseCurrencyCode, quoteCurrencyCode, 1);
            if (conversion != 0) current_value = conversion;

            result = (profitCalc * (current_value + point) - profitCalc * current_value);

            // Converts the quote-currency amount to the account currency. If the exchange has no
            // rate but the account currency is the base, dividing by the price does the
            // conversion: USDJPY with a USD account at price 150 gives 100 / 150 ≈ 0.667. If both
            // routes give 0, the quote-currency amount is returned as it stands.
            if (quoteCurrencyCode != profitCurrencyCode)
            {
                double conversionCheck = _model.currencyExchange.GetConversion(quoteCurrencyCode, profitCurrencyCode, result);
                
                if (conversionCheck == 0 && profitCurrencyCode == baseCurrencyCode) {
                    conversionCheck = result / current_value;
                }
                if (conversionCheck != 0) result = conversionCheck;
            }

            return result;
        }
    }
}
