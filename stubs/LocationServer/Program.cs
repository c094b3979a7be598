// Stand-in for the IP, place and weather services that DrataTec's Location asks (the own-address
// echo, the IP and DNS geolocation, reverse geocoding, the place-ID search and the weather forecast).
// It listens on http://127.0.0.1:<port>/ (default 8766, or the first argument); the services are
// told apart by their paths, and each answers in its service's JSON shape. The answers are computed
// from Data/orte.txt: an address is placed by its prefix, coordinates by the nearest place, and the
// weather of a place follows from its mean temperature, daily swing, humidity, rain and wind.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace LocationServer
{
    public static class Program
    {
        static List<string[]> Orte;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8766;
            Start(port);
            Console.WriteLine("LocationServer: http://127.0.0.1:" + port + "/ (Enter beendet)");
            Console.ReadLine();
        }

        /// <summary>Starts listening on 127.0.0.1:port and answers on a background thread.</summary>
        public static HttpListener Start(int port)
        {
            // CodeBase, not Location: a test runner may run a shadow copy without the Data folder.
            string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath), "Data", "orte.txt");
            Orte = File.ReadAllLines(file).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split(';')).ToList();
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
                    catch (Exception ex) { Console.WriteLine("LocationServer: " + ex.Message); context.Response.StatusCode = 500; }
                    finally { context.Response.Close(); }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string ip = request.RemoteEndPoint.Address.ToString();
            string body;
            if (path == "")
                body = ip + "\n";
            else if (path == "/json")
                body = Dns(ip);
            else if (path.StartsWith("/json/"))
                body = IpApi(path.Substring(6));
            else if (path == "/data/reverse-geocode-client")
                body = ReverseGeocode(request.QueryString["latitude"], request.QueryString["longitude"], ip);
            else if (path == "/api/location/search")
                body = Search(request.QueryString["lattlong"]);
            else if (path == "/v1/forecast")
                body = Forecast(Num(request.QueryString["latitude"]), Num(request.QueryString["longitude"]), request.QueryString["current_weather"] == "true");
            else
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = path == "" ? "text/plain" : "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        // Columns of orte.txt
        const int cIP = 0, cLand = 1, cCode = 2, cRegion = 3, cStadt = 4, cPLZ = 5, cLat = 6, cLon = 7, cZone = 8,
            cProvider = 9, cWoeID = 10, cWetter = 11, cTemp = 12, cSchwankung = 13, cFeuchte = 14, cRegen = 15, cWind = 16;

        static string[] PerIP(string ip) => Orte.FirstOrDefault(o => ip.StartsWith(o[cIP]));

        static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);

        static string F(double d) => d.ToString("0.0###", CultureInfo.InvariantCulture);

        static string Q(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

        /// <summary>Distance in metres between two points (equirectangular, enough for nearest-place choice).</summary>
        static double Distanz(double lat1, double lon1, double lat2, double lon2)
        {
            double x = (lon2 - lon1) * Math.PI / 180 * Math.Cos((lat1 + lat2) / 2 * Math.PI / 180);
            double y = (lat2 - lat1) * Math.PI / 180;
            return Math.Sqrt(x * x + y * y) * 6371000;
        }

        static IEnumerable<string[]> NachNaehe(double lat, double lon) =>
            Orte.OrderBy(o => Distanz(lat, lon, Num(o[cLat]), Num(o[cLon])));

        static string Dns(string ip)
        {
            string[] o = PerIP(ip);
            return "{\"dns\":{\"geo\":" + Q(o == null ? "unknown" : o[cLand] + " - " + o[cProvider]) + ",\"ip\":" + Q(ip) + "}}";
        }

        static string IpApi(string ip)
        {
            string[] o = PerIP(ip);
            if (o == null)
                return "{\"status\":\"fail\",\"message\":\"reserved range\",\"query\":" + Q(ip) + "}";
            return "{\"status\":\"success\",\"country\":" + Q(o[cLand]) + ",\"countryCode\":" + Q(o[cCode]) +
                ",\"regionName\":" + Q(o[cRegion]) + ",\"city\":" + Q(o[cStadt]) + ",\"zip\":" + Q(o[cPLZ]) +
                ",\"lat\":" + o[cLat] + ",\"lon\":" + o[cLon] + ",\"timezone\":" + Q(o[cZone]) +
                ",\"isp\":" + Q(o[cProvider]) + ",\"query\":" + Q(ip) + "}";
        }

        /// <summary>The place nearest the coordinates, or without coordinates the caller's place by its address.</summary>
        static string ReverseGeocode(string lat, string lon, string ip)
        {
            string[] o = lat != null && lon != null ? NachNaehe(Num(lat), Num(lon)).First() : PerIP(ip);
            string strLat = lat ?? o?[cLat] ?? "0", strLon = lon ?? o?[cLon] ?? "0";
            if (o == null)
                return "{\"latitude\":0,\"longitude\":0,\"localityLanguageRequested\":\"de\",\"countryName\":\"\",\"countryCode\":\"\",\"principalSubdivision\":\"\",\"city\":\"\",\"locality\":\"\",\"postcode\":\"\"}";
            return "{\"latitude\":" + strLat + ",\"longitude\":" + strLon + ",\"localityLanguageRequested\":\"de\"" +
                ",\"countryName\":" + Q(o[cLand]) + ",\"countryCode\":" + Q(o[cCode]) +
                ",\"principalSubdivision\":" + Q(o[cRegion]) + ",\"city\":" + Q(o[cStadt]) +
                ",\"locality\":" + Q(o[cStadt]) + ",\"postcode\":" + Q(o[cPLZ]) + "}";
        }

        /// <summary>The places by distance from "lat,lon", nearest first.</summary>
        static string Search(string lattlong)
        {
            string[] p = (lattlong ?? "").Split(',');
            double lat = Num(p[0]), lon = Num(p[1]);
            return "[" + string.Join(",", NachNaehe(lat, lon).Select(o =>
                "{\"distance\":" + (int)Distanz(lat, lon, Num(o[cLat]), Num(o[cLon])) + ",\"title\":" + Q(o[cStadt]) +
                ",\"location_type\":\"City\",\"woeid\":" + o[cWoeID] + ",\"latt_long\":" + Q(o[cLat] + "," + o[cLon]) + "}")) + "]";
        }

        /// <summary>
        /// The nearest place's weather: the temperature follows a daily sine around the mean (lowest
        /// at 03:00, highest at 15:00), the humidity falls as it warms, rain falls in the even hours
        /// at the place's rate. Either the current weather or seven days of hourly values.
        /// </summary>
        static string Forecast(double lat, double lon, bool current)
        {
            string[] o = NachNaehe(lat, lon).First();
            double mittel = Num(o[cTemp]), schwankung = Num(o[cSchwankung]), feuchte = Num(o[cFeuchte]), regen = Num(o[cRegen]);
            Func<int, double> temp = h => Math.Round(mittel + schwankung * Math.Sin(2 * Math.PI * (h % 24 - 9) / 24), 1);
            Func<int, int> rf = h => (int)Math.Max(0, Math.Min(100, Math.Round(feuchte - 2 * (temp(h) - mittel))));
            Func<int, double> nieder = h => h % 2 == 0 ? regen : 0;
            DateTime heute = DateTime.UtcNow.Date;
            string kopf = "{\"latitude\":" + F(lat) + ",\"longitude\":" + F(lon) + ",\"generationtime_ms\":0.1,\"utc_offset_seconds\":0,\"timezone\":\"GMT\",\"elevation\":100.0,";
            if (current)
            {
                int h = DateTime.UtcNow.Hour;
                return kopf + "\"current_weather\":{\"temperature\":" + F(temp(h)) + ",\"windspeed\":" + o[cWind] +
                    ",\"winddirection\":240,\"weathercode\":" + o[cWetter] + ",\"is_day\":" + (h >= 7 && h < 17 ? 1 : 0) +
                    ",\"time\":" + Q(heute.AddHours(h).ToString("yyyy-MM-dd'T'HH:mm", CultureInfo.InvariantCulture)) + "}}";
            }
            var stunden = Enumerable.Range(0, 168).ToList();
            return kopf + "\"hourly_units\":{\"time\":\"iso8601\",\"relativehumidity_2m\":\"%\",\"temperature_2m\":\"°C\",\"precipitation\":\"mm\"}," +
                "\"hourly\":{\"time\":[" + string.Join(",", stunden.Select(h => Q(heute.AddHours(h).ToString("yyyy-MM-dd'T'HH:mm", CultureInfo.InvariantCulture)))) +
                "],\"relativehumidity_2m\":[" + string.Join(",", stunden.Select(rf)) +
                "],\"temperature_2m\":[" + string.Join(",", stunden.Select(h => F(temp(h)))) +
                "],\"precipitation\":[" + string.Join(",", stunden.Select(h => F(nieder(h)))) + "]}}";
        }
    }
}
