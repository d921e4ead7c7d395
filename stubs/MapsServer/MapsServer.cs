// Stand-in for the Google Maps geocoding and time-zone web services, answering from gazetteer.tsv (built in).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    /// <summary>
    /// Serves /maps/api/geocode/json?address= and /maps/api/timezone/json?location=lat,lng on
    /// 127.0.0.1 with the fields the app reads. Tests start it in-process.
    /// </summary>
    public class MapsServer
    {
        private readonly HttpListener listener = new HttpListener();
        // name, formatted address, lat, lng, raw offset in seconds, zone name
        private readonly string[][] towns;

        public MapsServer(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            using (var reader = new StreamReader(typeof(MapsServer).Assembly.GetManifestResourceStream("gazetteer.tsv")))
                towns = reader.ReadToEnd().Split('\n').Where(l => l.Trim().Length > 0 && l[0] != '#').Select(l => l.TrimEnd('\r').Split('\t')).ToArray();
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; } // closed by Stop
                string json;
                try
                {
                    json = Answer(context.Request);
                    context.Response.StatusCode = json == null ? 404 : 200;
                }
                catch (Exception)
                {
                    json = "{\"status\":\"INVALID_REQUEST\"}";
                    context.Response.StatusCode = 400;
                }
                byte[] body = Encoding.UTF8.GetBytes(json ?? "{\"status\":\"NOT_FOUND\"}");
                context.Response.ContentType = "application/json; charset=UTF-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private string Answer(HttpListenerRequest request)
        {
            if (request.Url.AbsolutePath == "/maps/api/geocode/json")
            {
                string place = request.QueryString["address"].Trim();
                // Matches only an exact name or formatted address, or the name followed by a
                // comma, ignoring case; Google's geocoder also resolves partial or misspelled
                // addresses.
                string[] t = towns.FirstOrDefault(r => Same(place, r[0]) || Same(place, r[1]) || place.StartsWith(r[0] + ",", StringComparison.OrdinalIgnoreCase));
                if (t == null)
                    return "{\"results\":[],\"status\":\"ZERO_RESULTS\"}";
                return "{\"results\":[{\"formatted_address\":\"" + t[1] + "\",\"geometry\":{\"location\":{\"lat\":" + t[2] + ",\"lng\":" + t[3] + "}}}],\"status\":\"OK\"}";
            }
            if (request.Url.AbsolutePath == "/maps/api/timezone/json")
            {
                double[] at = request.QueryString["location"].Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                string[] t = towns.OrderBy(r => Distance(at[0], at[1], r)).First();
                // Ignores any timestamp and always gives dstOffset 0, so the nearest town's raw
                // offset holds all year; Google's Time Zone API reports the daylight-saving offset
                // in force at the requested timestamp.
                return "{\"dstOffset\":0,\"rawOffset\":" + t[4] + ",\"status\":\"OK\",\"timeZoneName\":\"" + t[5] + "\"}";
            }
            return null;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        // Squared distance in degrees, longitude shrunk by latitude and wrapped at 180.
        private static double Distance(double lat, double lng, string[] town)
        {
            double dLat = lat - double.Parse(town[2], CultureInfo.InvariantCulture);
            double dLng = Math.Abs(lng - double.Parse(town[3], CultureInfo.InvariantCulture));
            dLng = Math.Min(dLng, 360 - dLng) * Math.Cos(lat * Math.PI / 180);
            return dLat * dLat + dLng * dLng;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            new MapsServer(port).Start();
            Console.WriteLine("Maps stand-in on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
