// Stand-in for MetaTrader 4's terminal.exe, the host program that EvoAI starts from
// HelperMT4Initialise, HelperMT4GenEAParamIni and HelperMT4Optimisation. It runs no expert and
// trades nothing; it does only what those helpers wait for, then exits:
// - every start: makes its data folder AppData\MetaQuotes\Terminal\<id> with origin.txt naming the
//   folder it was started from, tester\history, MQL4\Experts and history\<server>;
// - started with a launch file ([Tester] section): writes tester\<TestExpert>.ini, the expert's
//   inputs (defaults from the input/extern lines of MQL4\Experts\<TestExpert>.mq4, then the values
//   of the TestExpertParameters file), and the tester report <TestReport>.htm with the run's symbol,
//   period, parameters and deposit, and no trades.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

class Terminal
{
    const string Server = "StandIn-Demo";

    static int Main(string[] args)
    {
        // EvoAI starts it by a path with backslashes, which Mono keeps in the program's own path.
        string install = Path.GetDirectoryName(typeof(Terminal).Assembly.Location.Replace('\\', '/'));
        string id;
        using (MD5 md5 = MD5.Create())
            id = BitConverter.ToString(md5.ComputeHash(Encoding.Unicode.GetBytes(install.ToUpperInvariant()))).Replace("-", "");
        string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MetaQuotes", "Terminal", id);
        foreach (string folder in new[] { "history/" + Server, "tester/history", "MQL4/Experts" })
            Directory.CreateDirectory(Path.Combine(data, folder));
        File.WriteAllText(Path.Combine(data, "origin.txt"), install, Encoding.Unicode);
        if (args.Length == 0)
            return 0;

        // Mono drops the backslashes of a started program's arguments; the launch file then is the
        // one beside the terminal, where EvoAI writes it.
        string launch = string.Join(" ", args);
        if (!File.Exists(launch))
            launch = Path.Combine(install, "launch.ini");
        Dictionary<string, string> tester = ReadKeys(launch);
        string expert = Value(tester, "TestExpert");

        List<string> keys = new List<string>();
        Dictionary<string, string> inputs = new Dictionary<string, string>();
        string source = Path.Combine(data, "MQL4", "Experts", expert + ".mq4");
        if (File.Exists(source))
            foreach (Match m in Regex.Matches(File.ReadAllText(source), @"^\s*(?:input|extern)\s+\w+\s+(\w+)\s*=\s*([^;]*);", RegexOptions.Multiline))
                SetInput(keys, inputs, m.Groups[1].Value, m.Groups[2].Value.Trim().Trim('"'));
        string deposit = "10000";
        string parameters = Path.Combine(data, "tester", Value(tester, "TestExpertParameters"));
        if (File.Exists(parameters))
            foreach (KeyValuePair<string, string> pair in ReadKeys(parameters))
            {
                if (pair.Key == "deposit")
                    deposit = pair.Value;
                else if (!pair.Key.Contains(","))
                    SetInput(keys, inputs, pair.Key, pair.Value);
            }

        StringBuilder ini = new StringBuilder("<common>\r\nsymbol=" + Value(tester, "TestSymbol") + "\r\ndeposit=" + deposit + "\r\n</common>\r\n<inputs>\r\n");
        StringBuilder list = new StringBuilder();
        foreach (string key in keys)
        {
            ini.Append(key + "=" + inputs[key] + "\r\n");
            if (Regex.IsMatch(inputs[key], "^-?[0-9.]+$"))
                ini.Append(key + ",F=0\r\n" + key + ",1=" + inputs[key] + "\r\n" + key + ",2=0\r\n" + key + ",3=" + inputs[key] + "\r\n");
            list.Append(key + "=" + inputs[key] + "; ");
        }
        ini.Append("</inputs>\r\n");
        File.WriteAllText(Path.Combine(data, "tester", expert + ".ini"), ini.ToString());

        string report = Value(tester, "TestReport");
        if (report != "")
            File.WriteAllText(Path.Combine(data, report + ".htm"),
                "<html><head><title>Strategy Tester: " + expert + "</title></head><body>\r\n" +
                "<div align=center><b>Strategy Tester Report</b></div>\r\n<div align=center><b>" + expert + "</b></div>\r\n" +
                "<div align=center>" + Server + "</div><br>\r\n<table>\r\n" +
                "<tr align=left><td colspan=2>Symbol</td><td colspan=4>" + Value(tester, "TestSymbol") + "</td></tr>\r\n" +
                "<tr align=left><td colspan=2>Period</td><td colspan=4>" + Value(tester, "TestPeriod") + " " + Value(tester, "TestFromDate") + " - " + Value(tester, "TestToDate") + "</td></tr>\r\n" +
                "<tr align=left><td colspan=2>Model</td><td colspan=4>" + Value(tester, "TestModel") + "</td></tr>\r\n" +
                "<tr align=left><td colspan=2>Parameters</td><td colspan=4>" + list + "</td></tr>\r\n" +
                "<tr align=left><td>Initial deposit</td><td align=right>" + deposit + "</td><td>Spread</td><td align=right>Current</td></tr>\r\n" +
                "<tr align=left><td>Total trades</td><td align=right>0</td></tr>\r\n</table>\r\n<table>\r\n" +
                "<tr align=center><td>#</td><td>Time</td><td>Type</td><td>Order</td><td>Size</td><td>Price</td><td>S / L</td><td>T / P</td><td>Profit</td><td>Balance</td></tr>\r\n" +
                "</table>\r\n</body></html>\r\n");
        return 0;
    }

    static void SetInput(List<string> keys, Dictionary<string, string> inputs, string key, string value)
    {
        if (!inputs.ContainsKey(key))
            keys.Add(key);
        inputs[key] = value;
    }

    static string Value(Dictionary<string, string> keys, string key)
    {
        string value;
        return keys.TryGetValue(key, out value) ? value : "";
    }

    // key=value lines of an ini or set file, sections left aside.
    static Dictionary<string, string> ReadKeys(string file)
    {
        Dictionary<string, string> keys = new Dictionary<string, string>();
        foreach (string line in File.ReadAllLines(file))
        {
            int eq = line.IndexOf('=');
            if (eq > 0)
                keys[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
        return keys;
    }
}
