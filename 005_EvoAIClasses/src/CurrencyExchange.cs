/*
 * Keeps a list of currency exchange rates, refreshed from a web service in the background and used
 * to convert amounts between currency codes. The constructor starts one fetch at once and a
 * repeating timer starts another every 30 minutes, both through UpdateRates, which starts a worker
 * thread only when none is running. The worker downloads and parses the rates JSON and adds or
 * updates entries in the shared list. GetConversion goes through EUR, which is added with rate 1,
 * and returns 0 until the first fetch has filled the list.
 */
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using System.Threading;
using Timer = System.Timers.Timer;

namespace EvoAI.Classes
{
    public class CurrencyExchange
    {
        /// <summary>
        /// Worker thread for the fetch in progress; it is non-null while a fetch runs and is reset
        /// to null at the end of DoUpdateRates, which lets UpdateRates start the next one.
        /// </summary>
        Thread _thread;
        string _url = GeneralUtils.ServiceUrl("https://api.exchangeratesapi.io/latest");
        List<ObjCurrency> _currencies = new List<ObjCurrency>();
        Timer _delay = new Timer();

        /// <summary>
        /// Held while the parsed rates are written into the list.
        /// </summary>
        public object threadLock = new object();

        public CurrencyExchange()
        {
            UpdateRates();

            // 1800000 ms is 30 minutes; AutoReset makes the timer fire repeatedly rather than
            // once.
            _delay.Interval = 1800000;
            _delay.Elapsed += OnDelayComplete;
            _delay.AutoReset = true;
            _delay.Enabled = true;
        }

        void OnDelayComplete(object source, System.Timers.ElapsedEventArgs e)
        {
            UpdateRates();
        }

        public void UpdateRates()
        {
            // Skips the refresh when an earlier fetch is still running, so timer ticks never stack
            // up threads.
            if (_thread != null)
            {
                return;
            }
            else
            {
                _thread = new Thread(() => { DoUpdateRates(); });
                _thread.Start();
            }
        }

        void DoUpdateRates()
        {
            using (WebClient client = new WebClient())
            {
                byte[] buffer = null;

                bool success = false;

                // Retries every 5 seconds after a WebException until a download succeeds or the
                // model's exit flag is set.
                while (!success)
                {
                    if (Model.Model.GetInstance().exit)
                    {
                        return;
                    }
                    try
                    {
                        buffer = client.DownloadData(_url);
                        success = true;
                    }
                    catch (WebException)
                    {
                        Thread.Sleep(5000);
                    }
                }

                if (buffer.Length > 0)
                {
                    // EUR goes into the list with rate 1 because GetConversion divides by the
                    // source rate to reach EUR before multiplying by the target rate.
                    if (GetCurrency("EUR") == null)
                    {
                        ObjCurrency cEUR = new ObjCurrency();
                        cEUR.code = "EUR";
                        cEUR.rate = 1;

                        _currencies.Add(cEUR);
                    }

                    Dictionary<string, JsonElement> json = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(BinaryUtils.BytesToString(buffer));

                    // Only the top-level "rates" object is used; each property in it is a currency
                    // code mapped to its rate.
                    foreach (string key in json.Keys)
                    {
                        if (key == "rates")
                        {
                            JsonElement data = json[key];

                            lock (threadLock)
                            {
                                foreach (JsonProperty j in data.EnumerateObject())
                                {
                                    ObjCurrency currency = GetCurrency(j.Name);

                                    // Codes not yet known are appended, and known ones have their
                                    // rate overwritten in place, so a refresh never duplicates a
                                    // code.
                                    if (currency == null)
                                    {
                                        currency = new ObjCurrency();
                                        currency.code = j.Name;
                                        currency.rate = j.Value.GetDouble();
                                        _currencies.Add(currency);
                                    }
                                    else
                                    {
                                        currency.rate = j.Value.GetDouble();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            _thread = null;
        }

        /// <summary>
        /// Linear search with exact, case-sensitive string equality; returns the first match or
        /// null.
        /// </summary>
        ObjCurrency GetCurrency(string code)
        {
            foreach (ObjCurrency c in _currencies)
            {
                if (c.code == code)
                {
                    return c;
                }
            }
            return null;
        }

        public double GetConversion(string from, string to, double val)
        {
            // CNH is mapped to CNY, so either code uses the CNY rate.
            if (from == "CNH")
            {
                from = "CNY";
            }

            if (to == "CNH")
            {
                to = "CNY";
            }

            double value = 0;

            ObjCurrency fromC = GetCurrency(from);
            ObjCurrency toC = GetCurrency(to);

            if (fromC != null && toC != null)
            {
                //From is the currency we want to convert to EUR
                if (fromC.rate != 0)
                {
                    // Converts through EUR, for example 120 at a source rate of 1.2 gives 100 EUR,
                    // which at a target rate of 0.9 becomes 90. An unknown code or a zero source
                    // rate leaves the result at 0.
                    value = (val / fromC.rate) * toC.rate;
                }
            }

            return value;
        }

        public List<string> GetCurrencies()
        {
            // Codes come back in list order, with EUR first whenever the list started empty.
            List<string> currencies = new List<string>();
            foreach (ObjCurrency c in _currencies)
            {
                currencies.Add(c.code);
            }

            return  currencies;
        }
    }
}
