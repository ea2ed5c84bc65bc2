// Stand-in for the server backend that is published with a project's website (_zpbackend/api/{method}.php):
// takes the client's JSON posts ({"projectToken", "apiKey", "values"}), checks the key against apikey.txt of its
// folder (when that file is there) and answers flat JSON objects; an error is {"isException": true, "exceptionMessage": ...}.
//   Authenticate            the addresses of the dashboard pages
//   Ping                    notes the client (clients/<client>.txt) and answers the action waiting for it
//                           (a close request of another client: "AskClose"; else "None")
//   Notify CanUpload/       "can": false while another client pinged in the last minutes ("checkedOutByOther",
//          CanDownload     "otherActive" and "clientInfo" name it)
//   Notify AskCloseOthers   leaves a close request for every other client
//   Notify DeletePingNotify removes the close request of the calling client
//   Notify HasPrimaryEMailAddress  "has": whether primary-email.txt is there
//   PreVerifyDownloadCredentials / VerifyDownloadCredentials   check "password" and "downloadToken" against
//                           download.txt ("password=", "downloadToken=", "projectToken=", "projectName=" lines)
//   GetProject              the project of the token: project.zip of the folder, base64 ("projectZip")
//   PutProject              keeps the client's project ("projectZip") as project.zip, notes the client
//                           (project-put.txt) and, on the first put, the project's token in download.txt
//   CheckIsSaveToDownload   "needDownload": whether another client put the project last
//   MarkAsCheckedOut        notes the client that works on the project (checked-out.txt)
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NorvoFen.SatelliteServers
{
    public class ServerBackendServer : HttpStandInServer
    {
        private static readonly TimeSpan ActiveClientTime = TimeSpan.FromMinutes(3);
        private readonly string _folder;
        private readonly object _lock = new object();

        public ServerBackendServer(string rootFolderPath)
            : base(rootFolderPath)
        {
            _folder = rootFolderPath;
            Directory.CreateDirectory(Path.Combine(_folder, "clients"));
        }

        protected override string Answer(string path, string body, out int status, out string contentType)
        {
            contentType = "application/json";
            const string prefix = "/_zpbackend/api/";
            if (!path.StartsWith(prefix) || !path.EndsWith(".php"))
            {
                status = 404;
                return "{}";
            }

            status = 200;
            var method = path.Substring(prefix.Length, path.Length - prefix.Length - ".php".Length);
            var request = string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body);
            var keyFile = Path.Combine(_folder, "apikey.txt");
            if (File.Exists(keyFile) && File.ReadAllText(keyFile).Trim() != (string)request["apiKey"])
            {
                return error("The key of the project is not the one of this server backend.");
            }

            var values = request["values"] as JObject ?? new JObject();
            lock (_lock)
            {
                switch (method)
                {
                    case "Authenticate":
                        return new JObject
                        {
                            ["url"] = BaseUri + "_zpbackend/dashboard.php",
                            ["downloadCredentialsUrl"] = BaseUri + "_zpbackend/credentials.php"
                        }.ToString(Formatting.None);
                    case "Ping":
                        return ping((string)values["clientId"]);
                    case "Notify":
                        return notify((string)values["clientId"], (string)values["action"]);
                    case "PreVerifyDownloadCredentials":
                        var known = credentialsMatch(values);
                        return new JObject { ["success"] = known, ["message"] = known ? null : "Passwort oder Download-Token sind falsch." }.ToString(Formatting.None);
                    case "VerifyDownloadCredentials":
                        if (!credentialsMatch(values)) return error("Passwort oder Download-Token sind falsch.");
                        return new JObject { ["projectToken"] = download("projectToken"), ["projectName"] = download("projectName") }.ToString(Formatting.None);
                    case "GetProject":
                        var zip = Path.Combine(_folder, "project.zip");
                        if ((string)values["projectToken"] != download("projectToken") || !File.Exists(zip)) return error("Kein Projekt zu diesem Token.");
                        return new JObject { ["projectZip"] = Convert.ToBase64String(File.ReadAllBytes(zip)) }.ToString(Formatting.None);
                    case "PutProject":
                        return putProject(request, values);
                    case "CheckIsSaveToDownload":
                        var put = Path.Combine(_folder, "project-put.txt");
                        var newer = File.Exists(put) && File.ReadAllLines(put)[0] != (string)values["clientId"];
                        return new JObject { ["needDownload"] = newer }.ToString(Formatting.None);
                    case "MarkAsCheckedOut":
                        File.WriteAllText(Path.Combine(_folder, "checked-out.txt"), (string)values["clientId"] ?? string.Empty);
                        return new JObject { ["ok"] = true }.ToString(Formatting.None);
                    default:
                        return error("Unknown method '" + method + "'.");
                }
            }
        }

        private string putProject(JObject request, JObject values)
        {
            var token = (string)request["projectToken"];
            if (string.IsNullOrEmpty(token)) return error("Das Projekt hat kein Token.");
            var known = download("projectToken");
            if (known != null && known != token) return error("Der Server hält ein anderes Projekt.");
            File.WriteAllBytes(Path.Combine(_folder, "project.zip"), Convert.FromBase64String((string)values["projectZip"] ?? string.Empty));
            File.WriteAllLines(Path.Combine(_folder, "project-put.txt"), new[] { (string)values["clientId"] ?? string.Empty, DateTime.UtcNow.ToString("o") });
            if (known == null)
            {
                File.AppendAllLines(Path.Combine(_folder, "download.txt"), new[] { "projectToken=" + token, "projectName=" + (string)values["projectName"] });
            }
            var email = (string)values["primaryEMail"];
            if (!string.IsNullOrEmpty(email)) File.WriteAllText(Path.Combine(_folder, "primary-email.txt"), email);
            return new JObject { ["ok"] = true }.ToString(Formatting.None);
        }

        private string ping(string clientId)
        {
            File.WriteAllText(clientFile(clientId, ".txt"), DateTime.UtcNow.ToString("o"));
            var request = clientFile(clientId, ".close");
            return new JObject { ["action"] = File.Exists(request) ? "AskClose" : "None", ["values"] = new JObject().ToString(Formatting.None) }.ToString(Formatting.None);
        }

        private string notify(string clientId, string action)
        {
            switch (action)
            {
                case "CanUpload":
                case "CanDownload":
                    var others = otherActiveClients(clientId);
                    return new JObject
                    {
                        ["can"] = others.Length == 0,
                        ["checkedOutByOther"] = others.Length > 0,
                        ["otherActive"] = others.Length > 0,
                        ["clientInfo"] = others.Length > 0 ? Path.GetFileNameWithoutExtension(others[0]) : null
                    }.ToString(Formatting.None);
                case "AskCloseOthers":
                    foreach (var other in otherActiveClients(clientId))
                    {
                        File.WriteAllText(Path.ChangeExtension(other, ".close"), clientId ?? string.Empty);
                    }
                    return new JObject { ["ok"] = true }.ToString(Formatting.None);
                case "DeletePingNotify":
                    File.Delete(clientFile(clientId, ".close"));
                    return new JObject { ["ok"] = true }.ToString(Formatting.None);
                case "HasPrimaryEMailAddress":
                    return new JObject { ["has"] = File.Exists(Path.Combine(_folder, "primary-email.txt")) }.ToString(Formatting.None);
                default:
                    return error("Unknown notification '" + action + "'.");
            }
        }

        private string[] otherActiveClients(string clientId)
        {
            var own = clientFile(clientId, ".txt");
            return Directory.GetFiles(Path.Combine(_folder, "clients"), "*.txt")
                .Where(f => !string.Equals(f, own, StringComparison.OrdinalIgnoreCase))
                .Where(f => DateTime.UtcNow - DateTime.Parse(File.ReadAllText(f), null, System.Globalization.DateTimeStyles.RoundtripKind) < ActiveClientTime)
                .ToArray();
        }

        private string clientFile(string clientId, string extension)
        {
            var name = new string((clientId ?? "unknown").Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray());
            return Path.Combine(_folder, "clients", name + extension);
        }

        private bool credentialsMatch(JObject values)
        {
            var password = download("password");
            return password != null && (string)values["password"] == password && (string)values["downloadToken"] == download("downloadToken");
        }

        private string download(string name)
        {
            var file = Path.Combine(_folder, "download.txt");
            if (!File.Exists(file)) return null;
            return File.ReadAllLines(file).Where(l => l.StartsWith(name + "=")).Select(l => l.Substring(name.Length + 1)).FirstOrDefault();
        }

        private static string error(string message)
        {
            return new JObject { ["isException"] = true, ["exceptionMessage"] = message }.ToString(Formatting.None);
        }
    }
}
