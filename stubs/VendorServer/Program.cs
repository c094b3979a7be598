// Stand-in for the vendor's web server: api/api.php, api/download.php, api/upload.php and the patch
// folders. It listens on http://127.0.0.1:<port>/ (default 8765, or the first argument) and answers
// from the files in Data/ beside it: installer.txt (installer version), kunden.txt (customers),
// produkte.txt (products), news.txt (latest news, one a line), dwuversion.txt (the newest
// DW-Update version), files/ (DVD/, KUNDE/, ICON/, patch folders, download/). Requests carry
// hash, action and value in the raw query string (action and value Base64, value in quotes, + and /
// unescaped); answers are "Result: <payload>" or "Errorcode: <n>". The product-key check (checkkey)
// is a licence check: this stand-in always answers that the key is not valid.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace VendorServer
{
    public static class Program
    {
        static string DataPath;
        static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
        static readonly Dictionary<string, string> UploadSessions = new Dictionary<string, string>();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            Start(port);
            Console.WriteLine("VendorServer: http://127.0.0.1:" + port + "/ (Enter beendet)");
            // Without a console (started in the background) it runs until it is stopped.
            if (Console.ReadLine() == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        /// <summary>Starts listening on 127.0.0.1:port and answers on a background thread.</summary>
        public static HttpListener Start(int port)
        {
            // CodeBase, not Location: a test runner may run a shadow copy without the Data folder.
            DataPath = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath), "Data");
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var thread = new System.Threading.Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    try { Answer(context); }
                    catch (Exception ex) { Console.WriteLine("VendorServer: " + ex.Message); }
                    finally { context.Response.Close(); }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context)
        {
            string raw = context.Request.RawUrl;
            int q = raw.IndexOf('?');
            string path = Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q)).ToLowerInvariant();
            var query = new Dictionary<string, string>();
            if (q >= 0)
            {
                foreach (string pair in raw.Substring(q + 1).Split('&'))
                {
                    int eq = pair.IndexOf('=');
                    if (eq > 0)
                        query[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1)).Trim('"');
                }
            }
            // Reachability probes (HEAD) and the root answer 200 with no body.
            if (context.Request.HttpMethod == "HEAD" || path == "/" || q < 0 && path.EndsWith(".php"))
                return;
            string action = Decode(Get(query, "action"));
            string value = Decode(Get(query, "value"));
            string hash = Get(query, "hashserver");
            Console.WriteLine("VendorServer: " + path + " " + action);
            switch (path)
            {
                case "/api/api.php":
                    Write(context, Api(action, value, hash));
                    break;
                case "/api/upload.php":
                    Write(context, Upload(action, value, hash, context.Request));
                    break;
                case "/api/download.php":
                    string folder = action == "DLDVD" ? "DVD" : action == "DLKUNDE" ? "KUNDE" : action == "DLICON" ? "ICON" : null;
                    SendFile(context, folder != null && Sessions.ContainsKey(hash) ? FilePath(folder + "/" + value) : null);
                    break;
                default:
                    SendFile(context, FilePath(path));
                    break;
            }
        }

        static string Api(string action, string value, string hash)
        {
            switch (action)
            {
                case "status":
                    return "Result: Success";
                case "opensession":
                    return "Result: " + Encode(Open(Sessions, value));
                case "serverhashvalidated":
                    return "Result: " + (Sessions.ContainsKey(value) ? "1" : "0");
            }
            if (!Sessions.ContainsKey(hash ?? ""))
                return "Errorcode: 201";
            string[] parts = value.Split('|');
            switch (action)
            {
                case "closesession":
                    Sessions.Remove(hash);
                    return "Result: Success";
                case "installerversion":
                    return Payload(File.ReadAllText(Path.Combine(DataPath, "installer.txt")).Trim());
                case "checkkey":
                    // Licence check: no key is valid here.
                    return "Errorcode: 100";
                case "productlist":
                    string kunde = Lines("kunden.txt").FirstOrDefault(k => Field(k, "PRODUCTKEYID") == parts[0]);
                    var ids = kunde == null ? new string[0] : Field(kunde, "PRODUKTE").Split(',');
                    return Payload(string.Join("|", Lines("produkte.txt").Where(p => ids.Contains(Field(p, "ID")))));
                case "allproductlist":
                    return Payload(string.Join("|", Lines("produkte.txt")));
                case "latestnews":
                    return Payload(string.Join("|", Lines("news.txt")));
                case "dwuversion":
                    return Payload(File.ReadAllText(Path.Combine(DataPath, "dwuversion.txt")).Trim());
                case "productinfo":
                    return Payload(Lines("produkte.txt").FirstOrDefault(p => Field(p, "ID") == parts[0]));
                case "filesize":
                    string file = FilePath(value);
                    return file == null ? "Errorcode: 100" : Payload(new FileInfo(file).Length.ToString());
                case "foldersizedetail":
                    string dir = Path.Combine(DataPath, "files", value);
                    if (!Directory.Exists(dir))
                        return "Errorcode: 100";
                    return Payload(string.Join("|", Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f =>
                        "File:=" + value.TrimEnd('/') + "/" + f.Substring(dir.TrimEnd('/').Length + 1).Replace('\\', '/') +
                        ";Size:=" + new FileInfo(f).Length +
                        ";Version:=" + System.Diagnostics.FileVersionInfo.GetVersionInfo(f).FileVersion +
                        ";Date:=" + File.GetLastWriteTime(f).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + ";")));
                case "ixlaviadownload":
                case "productdownloadstart":
                case "productdownloadend":
                case "productinstallstart":
                case "productinstallend":
                case "productdownloadstartx64":
                case "productdownloadendx64":
                case "productinstallstartx64":
                case "productinstallendx64":
                case "productupdatestart":
                case "productupdateend":
                case "productupdatestartx64":
                case "productupdateendx64":
                case "dwudownload":
                    Console.WriteLine("VendorServer: " + Sessions[hash] + " " + action + " " + value);
                    return "Result: Success";
            }
            return "Errorcode: 400";
        }

        static string Upload(string action, string value, string hash, HttpListenerRequest request)
        {
            switch (action)
            {
                case "status":
                    return "Result: Success";
                case "opensession":
                    // The value is "<customer number>|<machine>|<year>"; only known customers get a session.
                    string kdnr = value.Split('|')[0];
                    if (!Lines("kunden.txt").Any(k => Field(k, "KDNR") == kdnr))
                        return "Errorcode: 100";
                    return "Result: " + Encode(Open(UploadSessions, kdnr));
                case "deleteexpired":
                    string root = Path.Combine(DataPath, "uploads");
                    if (Directory.Exists(root))
                        foreach (string d in Directory.GetDirectories(root).Where(d => Directory.GetLastWriteTime(d) < DateTime.Now.AddDays(-7)))
                            Directory.Delete(d, true);
                    return "Result: Success";
            }
            if (!UploadSessions.ContainsKey(hash ?? ""))
                return "Errorcode: 201";
            switch (action)
            {
                case "endsession":
                    UploadSessions.Remove(hash);
                    return "Result: Success";
                case "serverhashvalidated":
                    return "Result: " + (value == hash ? "1" : "0");
                case "enduploadfile":
                    return "Result: Success";
                case "uploadfile":
                    var form = ReadForm(request);
                    if (!form.ContainsKey("file") || !form.ContainsKey("start") || !form.ContainsKey("name"))
                        return "Errorcode: 100";
                    string dir = Path.Combine(DataPath, "uploads", UploadSessions[hash]);
                    Directory.CreateDirectory(dir);
                    using (var stream = new FileStream(Path.Combine(dir, Path.GetFileName(Encoding.UTF8.GetString(form["name"]))), FileMode.OpenOrCreate))
                    {
                        stream.Position = long.Parse(Encoding.UTF8.GetString(form["start"]));
                        stream.Write(form["file"], 0, form["file"].Length);
                    }
                    return "Result: Success";
            }
            return "Errorcode: 200";
        }

        /// <summary>Splits a multipart/form-data body into its named parts.</summary>
        static Dictionary<string, byte[]> ReadForm(HttpListenerRequest request)
        {
            var parts = new Dictionary<string, byte[]>();
            string type = request.ContentType ?? "";
            int b = type.IndexOf("boundary=");
            if (b < 0)
                return parts;
            byte[] body;
            using (var ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            byte[] boundary = Encoding.ASCII.GetBytes("--" + type.Substring(b + 9).Trim('"'));
            int pos = IndexOf(body, boundary, 0);
            while (pos >= 0)
            {
                int headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), pos);
                int next = IndexOf(body, boundary, pos + boundary.Length);
                if (headerEnd < 0 || next < 0)
                    break;
                string header = Encoding.UTF8.GetString(body, pos, headerEnd - pos);
                int n = header.IndexOf("name=");
                if (n >= 0)
                {
                    string name = header.Substring(n + 5).Split(';', '\r')[0].Trim('"');
                    parts[name] = body.Skip(headerEnd + 4).Take(next - 2 - headerEnd - 4).ToArray();
                }
                pos = next;
            }
            return parts;
        }

        static int IndexOf(byte[] data, byte[] find, int start)
        {
            for (int i = start; i <= data.Length - find.Length; i++)
            {
                int j = 0;
                while (j < find.Length && data[i + j] == find[j])
                    j++;
                if (j == find.Length)
                    return i;
            }
            return -1;
        }

        static string Open(Dictionary<string, string> sessions, string owner)
        {
            string hash = Guid.NewGuid().ToString("N");
            sessions[hash] = owner;
            return hash;
        }

        static string Payload(string text) => string.IsNullOrEmpty(text) ? "Errorcode: 100" : "Result: " + Encode(text);

        static string Encode(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        static string Decode(string text)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(text)); }
            catch (FormatException) { return ""; }
        }

        static string Get(Dictionary<string, string> query, string key) => query.TryGetValue(key, out string v) ? v : "";

        static IEnumerable<string> Lines(string file) =>
            File.ReadAllLines(Path.Combine(DataPath, file)).Where(l => l.Trim() != "" && !l.StartsWith("#"));

        static string Field(string line, string name)
        {
            int start = line.IndexOf(name + ":=", StringComparison.OrdinalIgnoreCase);
            while (start > 0 && line[start - 1] != ';')
                start = line.IndexOf(name + ":=", start + 1, StringComparison.OrdinalIgnoreCase);
            if (start < 0)
                return "";
            start += name.Length + 2;
            int end = line.IndexOf(';', start);
            return end < 0 ? line.Substring(start) : line.Substring(start, end - start);
        }

        /// <summary>A file under Data/files, or null when the path leaves that folder or names no file.</summary>
        static string FilePath(string relative)
        {
            string root = Path.GetFullPath(Path.Combine(DataPath, "files"));
            string full = Path.GetFullPath(Path.Combine(root, relative.Replace('\\', '/').TrimStart('/')));
            return full.StartsWith(root) && File.Exists(full) ? full : null;
        }

        static void SendFile(HttpListenerContext context, string file)
        {
            if (file == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] data = File.ReadAllBytes(file);
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }

        static void Write(HttpListenerContext context, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }
    }
}
