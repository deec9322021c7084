// Stand-ins, on one local HttpListener, for the four outside servers that EvoAI calls. Point the
// program at them with EVOAI_SERVICES=http://127.0.0.1:8790; each request is told apart by the
// last part of the path the program's own address has:
// - activate.php (LicenseManager): the licence server. It always refuses: it never answers with an
//   identifier, and prints the key and email it refused.
// - download.php (HelperTickDownload): the tick-data server. For the posted symbol and date
//   (yyyy-MM-dd) it answers the zip of the hourly tick files kept in ticks\SYMBOL\yyyy\MM\dd, or
//   nothing when it keeps no ticks for that day.
// - latest (CurrencyExchange): the currency-rate server. It answers the EUR-based rates JSON kept
//   in rates.json.
// - any other name (UpdateManager, PopupWindowUpdate: version.txt, EvoAIUpdate.exe): the update
//   server. It answers that file from the update folder, or 404 when the folder lacks it.
// Start: mono EvoAIServices.exe [prefix, default http://127.0.0.1:8790/] [data folder, default
// stubs/005_EvoAI/services/data] ; the data folder holds ticks, rates.json and update.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;

public class Services
{
    static void Main(string[] args)
    {
        string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8790/";
        string data = args.Length > 1 ? args[1] : "stubs/005_EvoAI/services/data";
        Start(prefix, Path.Combine(data, "ticks"), Path.Combine(data, "rates.json"), Path.Combine(data, "update"));
        Console.WriteLine("Serving on " + prefix);
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Start(string prefix, string ticksFolder, string ratesFile, string updateFolder)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Thread thread = new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context, ticksFolder, ratesFile, updateFolder));
            }
        });
        thread.IsBackground = true;
        thread.Start();
        return listener;
    }

    static void Answer(HttpListenerContext context, string ticksFolder, string ratesFile, string updateFolder)
    {
        string name = context.Request.Url.Segments[context.Request.Url.Segments.Length - 1];
        byte[] body = new byte[0];
        if (name == "activate.php")
        {
            Dictionary<string, string> form = ReadForm(context.Request);
            Console.WriteLine("activate.php: refused key " + form["key"] + " for " + form["email"]);
            body = Encoding.UTF8.GetBytes("INVALID");
        }
        else if (name == "download.php")
        {
            Dictionary<string, string> form = ReadForm(context.Request);
            string[] date = form["date"].Split('-');
            string day = Path.Combine(ticksFolder, form["symbol"], date[0], date[1], date[2]);
            if (Directory.Exists(day))
                body = Zip(day);
        }
        else if (name == "latest")
        {
            body = File.ReadAllBytes(ratesFile);
        }
        else if (File.Exists(Path.Combine(updateFolder, name)))
        {
            body = File.ReadAllBytes(Path.Combine(updateFolder, name));
        }
        else
        {
            context.Response.StatusCode = 404;
        }
        context.Response.ContentLength64 = body.Length;
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }

    static Dictionary<string, string> ReadForm(HttpListenerRequest request)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        using (StreamReader reader = new StreamReader(request.InputStream))
            foreach (string pair in reader.ReadToEnd().Split('&'))
            {
                string[] parts = pair.Split('=');
                if (parts.Length == 2)
                    form[Uri.UnescapeDataString(parts[0].Replace('+', ' '))] = Uri.UnescapeDataString(parts[1].Replace('+', ' '));
            }
        return form;
    }

    static byte[] Zip(string folder)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create))
                foreach (string file in Directory.GetFiles(folder))
                    using (Stream entry = zip.CreateEntry(Path.GetFileName(file)).Open())
                    {
                        byte[] bytes = File.ReadAllBytes(file);
                        entry.Write(bytes, 0, bytes.Length);
                    }
            return stream.ToArray();
        }
    }
}
