using EvoAI.Classes.Contants;
using EvoAI.Classes.ValueObjects;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace EvoAI.Classes.Utils
{
    /// <summary>
    /// Number and date checks, file copies, and the MT4 side of the program: terminal data folders,
    /// launch files, tester reports and expert parameter files.
    /// </summary>
    public class GeneralUtils
    {
        public static bool IsNumber(string text)
        {
            return text != null && Regex.IsMatch(text, "^-?[0-9]+$");
        }

        /// <summary>
        /// True only with a decimal point, so "5" is a number but not a decimal number.
        /// </summary>
        public static bool IsDecimalNumber(string text)
        {
            return text != null && Regex.IsMatch(text, "^-?[0-9]*\\.[0-9]+$");
        }

        /// <summary>
        /// Reads the settings' date form, e.g. "2020-02-10".
        /// </summary>
        public static DateTime StringToDate(string date)
        {
            return DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Whether time falls in the summer time of a DayLightSavingTypes rule; NONE and unknown rules never do.
        /// </summary>
        public static bool IsDST(DateTime time, string rule)
        {
            DateTime start;
            DateTime end;
            if (rule == DayLightSavingTypes.EUROPE)
            {
                start = LastSunday(time.Year, 3).AddHours(1);
                end = LastSunday(time.Year, 10).AddHours(1);
            }
            else if (rule == DayLightSavingTypes.USA)
            {
                // A week after the last Sunday of a month is the first Sunday of the next.
                start = LastSunday(time.Year, 2).AddDays(14).AddHours(2);
                end = LastSunday(time.Year, 10).AddDays(7).AddHours(2);
            }
            else
            {
                return false;
            }
            return time >= start && time < end;
        }

        private static DateTime LastSunday(int year, int month)
        {
            DateTime last = new DateTime(year, month, 1).AddMonths(1).AddDays(-1);
            return last.AddDays(-(int)last.DayOfWeek);
        }

        /// <summary>
        /// Copies over any older file, creating the destination folder; a missing source copies nothing.
        /// </summary>
        public static void CopyFile(string source, string dest)
        {
            if (File.Exists(source))
            {
                Directory.CreateDirectory(dest.Substring(0, Math.Max(0, dest.LastIndexOfAny(new char[] { '\\', '/' }))));
                File.Copy(source, dest, true);
            }
        }

        public static void CopyFolder(string source, string dest)
        {
            if (!Directory.Exists(source))
            {
                return;
            }
            Directory.CreateDirectory(dest);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, dest + "\\" + Path.GetFileName(file), true);
            }
            foreach (string folder in Directory.GetDirectories(source))
            {
                CopyFolder(folder, dest + "\\" + Path.GetFileName(folder));
            }
        }

        /// <summary>
        /// The folder that holds one data folder for each MT4 installation; "" when MT4 never ran.
        /// </summary>
        public static string GetMT4TerminalPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\MetaQuotes\\Terminal";
            return Directory.Exists(path) ? path : "";
        }

        /// <summary>
        /// The data folder of the MT4 installed at mt4Path: the one whose origin.txt names that
        /// folder. "" when there is none, as before that terminal's first start.
        /// </summary>
        public static string GetDataPathForMT4(string mt4Path)
        {
            string terminals = GetMT4TerminalPath();
            if (terminals == "" || string.IsNullOrEmpty(mt4Path))
            {
                return "";
            }
            foreach (string folder in Directory.GetDirectories(terminals))
            {
                string origin = folder + "\\origin.txt";
                if (File.Exists(origin) && SamePath(File.ReadAllText(origin).Trim(), mt4Path))
                {
                    return folder;
                }
            }
            return "";
        }

        private static bool SamePath(string a, string b)
        {
            return string.Equals(a.Replace('/', '\\').TrimEnd('\\'), b.Replace('/', '\\').TrimEnd('\\'), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The trade server of the MT4 at mt4Path: the newest folder under its data folder's history,
        /// which the terminal makes for the server it logs in to. "" when there is none.
        /// </summary>
        public static string GetAccountServerMT4(string mt4Path)
        {
            string dataPath = GetDataPathForMT4(mt4Path);
            string server = "";
            if (dataPath != "" && Directory.Exists(dataPath + "\\history"))
            {
                DateTime newest = DateTime.MinValue;
                foreach (string folder in Directory.GetDirectories(dataPath + "\\history"))
                {
                    if (Directory.GetLastWriteTime(folder) > newest)
                    {
                        newest = Directory.GetLastWriteTime(folder);
                        server = Path.GetFileName(folder);
                    }
                }
            }
            return server;
        }

        /// <summary>
        /// Writes mt4Path\launch.ini, the [Tester] start file for one back-test of expert, and the
        /// expert's inputs (with the deposit) as testerPath\expert.set, which it names. Returns the
        /// report's file name within the data folder.
        /// </summary>
        public static string CreateMT4Launch(string mt4Path, string testerPath, string expert, string symbol, string period, int model, DateTime from, DateTime to, List<ObjParameter> parameters, int deposit)
        {
            Directory.CreateDirectory(testerPath);
            File.WriteAllText(testerPath + "\\" + expert + ".set", "<common>\r\ndeposit=" + deposit + "\r\n</common>\r\n<inputs>\r\n" + SetFileLines(parameters) + "</inputs>\r\n");
            File.WriteAllText(mt4Path + "\\launch.ini",
                "[Tester]\r\n" +
                "TestExpert=" + expert + "\r\n" +
                "TestExpertParameters=" + expert + ".set\r\n" +
                "TestSymbol=" + symbol + "\r\n" +
                "TestPeriod=" + period + "\r\n" +
                "TestModel=" + model + "\r\n" +
                "TestOptimization=false\r\n" +
                "TestDateEnable=true\r\n" +
                "TestFromDate=" + from.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture) + "\r\n" +
                "TestToDate=" + to.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture) + "\r\n" +
                "TestReport=" + expert + "\r\n" +
                "TestReplaceReport=true\r\n" +
                "TestShutdownTerminal=true\r\n");
            return expert + ".htm";
        }

        /// <summary>
        /// Reads an MT4 tester report: the symbol (as a HistoryManager symbol), spread, ticks
        /// modelled, and an order for each buy or sell, closed by its later row of the same order.
        /// </summary>
        public static ObjMT4Result GetResultsFromReport(string file)
        {
            ObjMT4Result result = new ObjMT4Result();
            HtmlDocument doc = new HtmlDocument();
            doc.Load(file);
            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes("//tr");
            if (rows == null)
            {
                return result;
            }
            foreach (HtmlNode row in rows)
            {
                List<string> cells = new List<string>();
                foreach (HtmlNode cell in row.Elements("td"))
                {
                    cells.Add(HtmlEntity.DeEntitize(cell.InnerText).Trim());
                }
                // Summary rows: a label cell, then its value.
                for (int i = 0; i < cells.Count - 1; i++)
                {
                    if (cells[i] == "Symbol")
                    {
                        result.symbol = Model.Model.GetInstance().history.GetSymbolByName(cells[i + 1].Split(' ')[0]);
                    }
                    else if (cells[i] == "Spread")
                    {
                        result.spread = (int)FirstNumber(cells[i + 1]);
                    }
                    else if (cells[i] == "Ticks modelled")
                    {
                        result.ticksModelled = (int)FirstNumber(cells[i + 1]);
                    }
                }
                // Trade rows: #, time, type, order, size, price, S / L, T / P, profit, balance.
                DateTime time;
                if (cells.Count >= 8 && IsNumber(cells[0]) && IsNumber(cells[3]) &&
                    DateTime.TryParseExact(cells[1], "yyyy.MM.dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                {
                    string type = cells[2].ToUpper();
                    ObjMT4Order order = result.GetOrder(Convert.ToInt32(cells[3]));
                    if (type == "BUY" || type == "SELL")
                    {
                        if (order == null)
                        {
                            order = new ObjMT4Order();
                            order.id = Convert.ToInt32(cells[3]);
                            result.orders.Add(order);
                        }
                        order.type = type;
                        order.openTime = time;
                        order.lots = FirstNumber(cells[4]);
                        order.openPrice = FirstNumber(cells[5]);
                        order.stopLoss = FirstNumber(cells[6]);
                        order.takeProfit = FirstNumber(cells[7]);
                    }
                    else if (order != null && type != "MODIFY")
                    {
                        order.typeClose = type;
                        order.closeTime = time;
                        order.closePrice = FirstNumber(cells[5]);
                        order.profit = cells.Count > 8 ? FirstNumber(cells[8]) : 0;
                    }
                }
            }
            return result;
        }

        private static double FirstNumber(string text)
        {
            Match match = Regex.Match(text, "-?[0-9]+(\\.[0-9]+)?");
            return match.Success ? double.Parse(match.Value, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>
        /// Reads an expert's inputs from an MT4 tester .ini or a .set file: key=value, and for
        /// numbers key,F (optimise), key,1 (start), key,2 (step) and key,3 (stop). The type comes
        /// from the value's form.
        /// </summary>
        public static List<ObjParameter> GetMT4Parameters(string file)
        {
            List<ObjParameter> parameters = new List<ObjParameter>();
            string section = "";
            foreach (string line in File.ReadAllLines(file))
            {
                string text = line.Trim();
                if (text.StartsWith("<"))
                {
                    section = text.StartsWith("</") ? "" : text;
                    continue;
                }
                int eq = text.IndexOf('=');
                if (eq <= 0 || (section != "" && section != "<inputs>"))
                {
                    continue;
                }
                string key = text.Substring(0, eq);
                string value = text.Substring(eq + 1);
                string part = "";
                if (key.IndexOf(',') > 0)
                {
                    part = key.Substring(key.IndexOf(',') + 1);
                    key = key.Substring(0, key.IndexOf(','));
                }
                ObjParameter parameter = ObjParameter.GetFromKey(parameters, key);
                if (parameter == null)
                {
                    parameter = new ObjParameter();
                    parameter.type = IsNumber(value) ? ParameterTypes.INT : (IsDecimalNumber(value) ? ParameterTypes.DECIMAL : ParameterTypes.STRING);
                    parameter.key = key;
                    parameters.Add(parameter);
                }
                switch (part)
                {
                    case "": parameter.value = value; break;
                    case "F": parameter.optimise = value == "1"; break;
                    case "1": parameter.start = value; break;
                    case "2": parameter.step = value; break;
                    case "3": parameter.stop = value; break;
                }
            }
            return parameters;
        }

        public static void SaveSetFile(string file, List<ObjParameter> settings)
        {
            File.WriteAllText(file, SetFileLines(settings));
        }

        private static string SetFileLines(List<ObjParameter> settings)
        {
            StringBuilder text = new StringBuilder();
            foreach (ObjParameter parameter in settings)
            {
                text.Append(parameter.key + "=" + parameter.value + "\r\n");
                if (parameter.type == ParameterTypes.INT || parameter.type == ParameterTypes.DECIMAL)
                {
                    text.Append(parameter.key + ",F=" + (parameter.optimise ? "1" : "0") + "\r\n");
                    text.Append(parameter.key + ",1=" + parameter.start + "\r\n");
                    text.Append(parameter.key + ",2=" + parameter.step + "\r\n");
                    text.Append(parameter.key + ",3=" + parameter.stop + "\r\n");
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// The address to use for one of the outside services the code names. The environment
        /// variable EVOAI_SERVICES (e.g. http://127.0.0.1:8790) points them all at one host, keeping
        /// each path; unset, the code's own address stands.
        /// </summary>
        public static string ServiceUrl(string url)
        {
            string host = Environment.GetEnvironmentVariable("EVOAI_SERVICES");
            if (string.IsNullOrEmpty(host))
            {
                return url;
            }
            return host.TrimEnd('/') + new Uri(url).PathAndQuery;
        }
    }
}
