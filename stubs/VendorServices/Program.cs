// VendorServices - a local stand-in for three outside servers RensaFen calls, which can't be had here:
//
//   * the vendor's licence server   http://vendor.example/verifylicense.php?key=...
//       It ALWAYS refuses: every key gets 200 with the body "invalid" (which the program treats as
//       "not a valid key"). It makes no keys and knows none.
//   * the Google PageRank toolbar service
//       http://toolbarqueries.google.com/tbr?client=navclient-auto&features=Rank&q=info:DOMAIN
//       -> "Rank_1:1:N" when the domain is listed in ranks.txt, an empty 200 body when it is not.
//   * the Alexa data service        http://data.alexa.com/data?cli=10&url=URL
//       -> Alexa XML with <SD><POPULARITY TEXT="RANK"/></SD> when the host is listed in ranks.txt,
//          the same XML without that element when it is not.
//
// Any other host gets 502 with a short text; nothing is ever forwarded anywhere.
//
// ranks.txt holds one line per domain: "domain pagerank alexarank" (whitespace separated, lines
// starting with # are comments). Matching ignores case, a leading "www.", and any port or path.
// The file is read again on every request, so edits show at once.
//
// It works as an HTTP proxy endpoint: Mono sends the program's plain-HTTP requests to it when the
// environment variable http_proxy names it; no_proxy keeps pages served on this machine direct.
//
// How to run:
//   dotnet build stubs/VendorServices
//   mono stubs/VendorServices/bin/Debug/net48/VendorServices.exe [PORT [RANKS_FILE]]
//       PORT defaults to 8899, RANKS_FILE to ranks.txt beside the exe.
//   then start RensaFen with:
//   http_proxy=http://127.0.0.1:8899/ no_proxy=localhost,127.0.0.1 mono RensaFen.exe
// It runs until killed (Ctrl+C / SIGTERM). Only clients on this machine (loopback) are answered.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

namespace VendorServices
{
    internal static class Program
    {
        private const int DefaultPort = 8899;

        private static string ranksPath;

        private static int Main(string[] args)
        {
            int port = DefaultPort;
            if (args.Length > 0)
            {
                if (!int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out port) || port < 1 || port > 65535)
                {
                    Console.Error.WriteLine("usage: VendorServices.exe [PORT [RANKS_FILE]]   (PORT 1-65535, default " + DefaultPort + ")");
                    return 2;
                }
            }
            ranksPath = args.Length > 1
                ? Path.GetFullPath(args[1])
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ranks.txt");

            // "*" is needed so that proxied requests, whose request line names another host
            // (vendor.example, ...), still reach this listener.
            var listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port.ToString(CultureInfo.InvariantCulture) + "/");
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("VendorServices: cannot listen on port " + port + ": " + ex.Message);
                return 1;
            }

            Console.WriteLine("VendorServices listening on port " + port + " (use http_proxy=http://127.0.0.1:" + port + "/), ranks from " + ranksPath);

            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("VendorServices: " + ex.Message);
                    continue;
                }
                ThreadPool.QueueUserWorkItem(Handle, context);
            }
        }

        private static void Handle(object state)
        {
            var context = (HttpListenerContext)state;
            try
            {
                Answer(context);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("VendorServices: error answering " + context.Request.RawUrl + ": " + ex.Message);
                try { context.Response.Abort(); } catch { }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;

            IPEndPoint remote = request.RemoteEndPoint;
            if (remote == null || !IPAddress.IsLoopback(remote.Address))
            {
                Send(context, 403, "text/plain", "VendorServices answers only clients on this machine.\n");
                return;
            }

            string host = request.Url.Host.ToLowerInvariant();
            string path = request.Url.AbsolutePath;
            string query = QueryOf(request.RawUrl);

            if (host == "vendor.example")
            {
                if (path == "/verifylicense.php")
                    Send(context, 200, "text/plain", "invalid");   // always refuse, whatever the key
                else
                    Send(context, 404, "text/plain", "VendorServices: not found on vendor.example\n");
            }
            else if (host == "toolbarqueries.google.com")
            {
                if (path != "/tbr")
                {
                    Send(context, 404, "text/plain", "VendorServices: not found on toolbarqueries.google.com\n");
                    return;
                }
                string q = Param(query, "q") ?? "";
                if (q.StartsWith("info:", StringComparison.OrdinalIgnoreCase))
                    q = q.Substring("info:".Length);
                Ranks ranks;
                if (LoadRanks().TryGetValue(HostOf(q), out ranks))
                    Send(context, 200, "text/plain", "Rank_1:1:" + ranks.PageRank.ToString(CultureInfo.InvariantCulture) + "\n");
                else
                    Send(context, 200, "text/plain", "");
            }
            else if (host == "data.alexa.com")
            {
                if (path != "/data")
                {
                    Send(context, 404, "text/plain", "VendorServices: not found on data.alexa.com\n");
                    return;
                }
                string site = HostOf(Param(query, "url") ?? "");
                string siteAttr = site.Length > 0 ? SecurityElement.Escape(site + "/") : "";
                var xml = new StringBuilder();
                xml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                xml.Append("<ALEXA VER=\"0.9\" URL=\"").Append(siteAttr).Append("\" HOME=\"0\" AID=\"=\">");
                Ranks ranks;
                if (LoadRanks().TryGetValue(site, out ranks))
                {
                    xml.Append("<SD><POPULARITY URL=\"").Append(siteAttr)
                       .Append("\" TEXT=\"").Append(ranks.AlexaRank.ToString(CultureInfo.InvariantCulture))
                       .Append("\" SOURCE=\"panel\"/></SD>");
                }
                xml.Append("</ALEXA>");
                Send(context, 200, "text/xml; charset=UTF-8", xml.ToString());
            }
            else
            {
                Send(context, 502, "text/plain", "VendorServices: no stand-in for host '" + host + "'; nothing is forwarded.\n");
            }
        }

        private static void Send(HttpListenerContext context, int status, string contentType, string body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body);
            HttpListenerResponse response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = data.Length;
            if (data.Length > 0 && context.Request.HttpMethod != "HEAD")
                response.OutputStream.Write(data, 0, data.Length);
            response.Close();
        }

        // The query part of the raw request target (absolute URI for proxied requests), without '?'.
        private static string QueryOf(string rawUrl)
        {
            if (rawUrl == null) return "";
            int hash = rawUrl.IndexOf('#');
            if (hash >= 0) rawUrl = rawUrl.Substring(0, hash);
            int mark = rawUrl.IndexOf('?');
            return mark >= 0 ? rawUrl.Substring(mark + 1) : "";
        }

        // The decoded value of the first query parameter called name, or null.
        private static string Param(string query, string name)
        {
            foreach (string pair in query.Split('&'))
            {
                int eq = pair.IndexOf('=');
                string key = eq >= 0 ? pair.Substring(0, eq) : pair;
                if (string.Equals(Decode(key), name, StringComparison.OrdinalIgnoreCase))
                    return eq >= 0 ? Decode(pair.Substring(eq + 1)) : "";
            }
            return null;
        }

        private static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        // Host name part of a domain or URL ("http://www.Example.com:8080/x" -> "example.com"),
        // lower case, without a leading "www.".
        private static string HostOf(string s)
        {
            s = s.Trim();
            foreach (string scheme in new[] { "http://", "https://" })
            {
                if (s.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
                {
                    s = s.Substring(scheme.Length);
                    break;
                }
            }
            int end = s.IndexOfAny(new[] { ':', '/', '?', '#', '\\' });
            if (end >= 0) s = s.Substring(0, end);
            return Normalize(s);
        }

        private static string Normalize(string host)
        {
            host = host.Trim().TrimEnd('.').ToLowerInvariant();
            if (host.StartsWith("www.", StringComparison.Ordinal))
                host = host.Substring(4);
            return host;
        }

        private struct Ranks
        {
            public int PageRank;
            public int AlexaRank;
        }

        // Read ranks.txt afresh: "domain pagerank alexarank" per line, '#' starts a comment line.
        // Lines that don't fit are skipped.
        private static Dictionary<string, Ranks> LoadRanks()
        {
            var result = new Dictionary<string, Ranks>(StringComparer.Ordinal);
            string[] lines;
            try
            {
                lines = File.ReadAllLines(ranksPath);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("VendorServices: cannot read " + ranksPath + ": " + ex.Message);
                return result;
            }
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                    continue;
                string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Ranks ranks;
                if (fields.Length < 3
                    || !int.TryParse(fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out ranks.PageRank)
                    || !int.TryParse(fields[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out ranks.AlexaRank))
                    continue;
                result[Normalize(fields[0])] = ranks;
            }
            return result;
        }
    }
}
