// Stand-in for the maker's backend web services that the tray companion calls (SOAP 1.1, document/literal):
// "NorvoFenBuddyCommunication.CallFunction" with the functions Ping, GetPollInterval, GetNews, ConfirmNews,
// GetLinkCheckInterval and GetTimePlanningCheckInterval, and "MiscHelper" GetFreewareVersionNotify and Call.
// It listens on 127.0.0.1 only, answers a GET of any page (the programs' internet checks) and answers from a data folder:
//   intervals.txt           "PollIntervalSeconds=5" etc. (a function whose value is missing answers none)
//   news/<id>.txt           one news item, "Name=Value" lines: Title, Text, Footer, Url, Timer, ImageFileName,
//                           ImageFileData (base64); GetNews hands out the oldest item not yet confirmed
//   news/confirmed.txt      written by ConfirmNews: "<id> TAB <client id> TAB <close reason>" a line
//   freeware-notice.txt     "AnchorTemplate=...", "AnchorText=<text>|<nofollow>|<count>", "LinkDestination=<url>|<count>"
//   calls/<function>.txt    the "Key=Value" lines MiscHelper.Call answers for Values "Function=<function>"
//   additional-client-settings.txt   the file MiscHelper.GetAdditionalClientSettings hands the main program to store
// The online libraries of the main program (layouts, widgets, article groups, project templates) are
// answered by BackendServicesStandIn.Libraries.cs from library/<kind>/<folder name>/, its update check
// ("CheckUpdate.IsUpdatePresent") by BackendServicesStandIn.Updates.cs from update.txt, the online image library by
// BackendServicesStandIn.Images.cs from library/images/, the program modules by BackendServicesStandIn.DynamicCode.cs
// from modules/.
// It stops by itself after its lifetime, or when disposed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace NorvoFen.BackendServices
{
    public sealed partial class BackendServicesStandIn : IDisposable
    {
        public const string Ns = "http://www.product-site.example/webservices/";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly XNamespace S = Ns;

        private readonly HttpListener _listener = new HttpListener();
        private readonly Timer _lifetimeTimer;
        private readonly ManualResetEvent _stopped = new ManualResetEvent(false);
        private readonly object _lock = new object();

        /// <param name="port">0 picks a free port.</param>
        public BackendServicesStandIn(string dataFolderPath, int port, TimeSpan lifetime)
        {
            DataFolderPath = dataFolderPath;
            Directory.CreateDirectory(Path.Combine(dataFolderPath, "news"));
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            new Thread(serve) { IsBackground = true, Name = nameof(BackendServicesStandIn) }.Start();
            _lifetimeTimer = new Timer(_ => Dispose(), null, lifetime, Timeout.InfiniteTimeSpan);
        }

        public string DataFolderPath { get; }

        /// <summary>The address to give the client as its "backendUrl" setting.</summary>
        public string BaseUrl { get; }

        public void WaitUntilStopped()
        {
            _stopped.WaitOne();
        }

        public void Dispose()
        {
            _lifetimeTimer?.Dispose();
            try
            {
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
            _stopped.Set();
        }

        private void serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception x) when (x is HttpListenerException || x is ObjectDisposedException || x is InvalidOperationException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => answer(context));
            }
        }

        private void answer(HttpListenerContext context)
        {
            if (context.Request.HttpMethod == "GET")
            {
                // A page of the backend's site, which the programs' internet checks open; or a module's zip.
                if (!moduleDownload(context))
                {
                    write(context, 200, "<ok/>");
                }
                return;
            }
            try
            {
                XDocument request;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request = XDocument.Parse(reader.ReadToEnd());
                }
                var call = request.Root.Element(Soap + "Body").Elements().First();
                XElement result;
                lock (_lock)
                {
                    result = dispatch(call);
                }
                var envelope = new XDocument(new XElement(Soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soap", Soap),
                    new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                    new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                    new XElement(Soap + "Body", result)));
                write(context, 200, envelope.ToString(SaveOptions.DisableFormatting));
            }
            catch (Exception x)
            {
                var fault = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body",
                    new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", x.Message)))));
                write(context, 500, fault.ToString(SaveOptions.DisableFormatting));
            }
        }

        private static void write(HttpListenerContext context, int status, string body)
        {
            var bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private XElement dispatch(XElement call)
        {
            switch (call.Name.LocalName)
            {
                case "CallFunction":
                    return new XElement(S + "CallFunctionResponse", new XElement(S + "CallFunctionResult",
                        new XElement(S + "Data", callFunction(readPairs(call)).Select(p =>
                            new XElement(S + "NorvoFenBuddyPair", new XElement(S + "Name", p.Key), new XElement(S + "Value", p.Value))))));
                case "GetFreewareVersionNotify":
                    return new XElement(S + "GetFreewareVersionNotifyResponse", freewareNotice());
                case "GetAdditionalClientSettings":
                    var settingsFile = Path.Combine(DataFolderPath, "additional-client-settings.txt");
                    return new XElement(S + "GetAdditionalClientSettingsResponse", new XElement(S + "GetAdditionalClientSettingsResult",
                        new XElement(S + "ShouldStore", File.Exists(settingsFile) ? "true" : "false"),
                        File.Exists(settingsFile) ? new XElement(S + "FileContent", File.ReadAllText(settingsFile)) : null));
                case "Call":
                    return new XElement(S + "CallResponse", new XElement(S + "CallResult",
                        new XElement(S + "Values", miscCall(call).Select(p => new XElement(S + "ObjectValue",
                            new XElement(S + "Key", p.Key), new XElement(S + "Value", new XAttribute(Xsi + "type", "xsd:string"), p.Value))))));
                default:
                    return libraryCall(call) ?? updateCall(call) ?? imageCall(call) ?? moduleCall(call) ?? throw new InvalidOperationException("Unknown method '" + call.Name.LocalName + "'.");
            }
        }

        private static Dictionary<string, string> readPairs(XElement call)
        {
            return call.Descendants().Where(e => e.Name.LocalName == "NorvoFenBuddyPair")
                .ToDictionary(e => (string)e.Elements().First(n => n.Name.LocalName == "Name"),
                    e => (string)e.Elements().FirstOrDefault(n => n.Name.LocalName == "Value"),
                    StringComparer.OrdinalIgnoreCase);
        }

        private IEnumerable<KeyValuePair<string, string>> callFunction(Dictionary<string, string> input)
        {
            input.TryGetValue("Function", out var function);
            switch (function)
            {
                case "Ping":
                    return new[] { pair("Result", "Pong") };
                case "GetPollInterval":
                    return interval("PollIntervalSeconds");
                case "GetLinkCheckInterval":
                    return interval("LinkCheckIntervalSeconds");
                case "GetTimePlanningCheckInterval":
                    return interval("TimePlanningCheckIntervalSeconds");
                case "GetNews":
                    return getNews();
                case "ConfirmNews":
                    input.TryGetValue("UniqueId", out var id);
                    input.TryGetValue("ClientUniqueId", out var clientId);
                    input.TryGetValue("CloseReason", out var reason);
                    File.AppendAllText(confirmedFilePath, id + "\t" + clientId + "\t" + reason + Environment.NewLine);
                    return new[] { pair("Result", "OK") };
                default:
                    throw new InvalidOperationException("Unknown function '" + function + "'.");
            }
        }

        private string confirmedFilePath => Path.Combine(DataFolderPath, "news", "confirmed.txt");

        private IEnumerable<KeyValuePair<string, string>> interval(string name)
        {
            return readValues(Path.Combine(DataFolderPath, "intervals.txt")).Where(p => p.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        private IEnumerable<KeyValuePair<string, string>> getNews()
        {
            var confirmed = File.Exists(confirmedFilePath)
                ? new HashSet<string>(File.ReadAllLines(confirmedFilePath).Select(l => l.Split('\t')[0]), StringComparer.OrdinalIgnoreCase)
                : new HashSet<string>();
            var item = new DirectoryInfo(Path.Combine(DataFolderPath, "news")).GetFiles("*.txt")
                .Where(f => !f.Name.Equals("confirmed.txt", StringComparison.OrdinalIgnoreCase))
                .Where(f => !confirmed.Contains(Path.GetFileNameWithoutExtension(f.Name)))
                .OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name)
                .FirstOrDefault();
            if (item == null)
            {
                return new[] { pair("Anything", "false") };
            }
            var id = Path.GetFileNameWithoutExtension(item.Name);
            return new[] { pair("Anything", "true"), pair("UniqueID", id), pair("ClientUniqueId", id) }
                .Concat(readValues(item.FullName));
        }

        private XElement freewareNotice()
        {
            var values = readValues(Path.Combine(DataFolderPath, "freeware-notice.txt")).ToList();
            if (values.Count == 0)
            {
                return new XElement(S + "GetFreewareVersionNotifyResult", new XAttribute(Xsi + "nil", "true"));
            }
            return new XElement(S + "GetFreewareVersionNotifyResult",
                values.Where(p => p.Key == "AnchorTemplate").Select(p => new XElement(S + "AnchorTemplate", p.Value)),
                new XElement(S + "AnchorTexts", values.Where(p => p.Key == "AnchorText").Select(p => p.Value.Split('|')).Select(a =>
                    new XElement(S + "FreewareVersionNotifyAnchorText", new XElement(S + "Text", a[0]),
                        new XElement(S + "NoFollow", a.Length > 1 ? a[1].ToLowerInvariant() : "false"), new XElement(S + "Count", a.Length > 2 ? a[2] : "1")))),
                new XElement(S + "LinkDestinations", values.Where(p => p.Key == "LinkDestination").Select(p => p.Value.Split('|')).Select(a =>
                    new XElement(S + "FreewareVersionNotifyLinkDestination", new XElement(S + "Url", a[0]), new XElement(S + "Count", a.Length > 1 ? a[1] : "1")))));
        }

        private IEnumerable<KeyValuePair<string, string>> miscCall(XElement call)
        {
            var function = call.Descendants().Where(e => e.Name.LocalName == "ObjectValue")
                .Where(e => (string)e.Elements().First(n => n.Name.LocalName == "Key") == "Function")
                .Select(e => (string)e.Elements().FirstOrDefault(n => n.Name.LocalName == "Value"))
                .FirstOrDefault();
            if (string.IsNullOrEmpty(function) || function.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return Enumerable.Empty<KeyValuePair<string, string>>();
            }
            return readValues(Path.Combine(DataFolderPath, "calls", function + ".txt"));
        }

        private static IEnumerable<KeyValuePair<string, string>> readValues(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return Enumerable.Empty<KeyValuePair<string, string>>();
            }
            return File.ReadAllLines(filePath, Encoding.UTF8)
                .Where(l => l.Contains("="))
                .Select(l => pair(l.Substring(0, l.IndexOf('=')).Trim(), l.Substring(l.IndexOf('=') + 1)))
                .ToList();
        }

        private static KeyValuePair<string, string> pair(string key, string value)
        {
            return new KeyValuePair<string, string>(key, value);
        }
    }
}
