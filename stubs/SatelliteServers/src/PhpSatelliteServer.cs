// Stand-in for the PHP satellite kit (_zppft-{ApiKey1}/service/*.php): takes the client's JSON
// posts, checks the API key (ApiKey2) and does the file work in a local folder. Answers are flat
// JSON dictionaries; an error is {"isException": true, "exceptionMessage": ...}.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NorvoFen.SatelliteServers
{
    public class PhpSatelliteServer : HttpStandInServer
    {
        private readonly string _apiKey1;
        private readonly string _apiKey2;

        public PhpSatelliteServer(string rootFolderPath, string apiKey1, string apiKey2)
            : base(rootFolderPath)
        {
            _apiKey1 = apiKey1;
            _apiKey2 = apiKey2;
        }

        protected override string Answer(string path, string body, out int status, out string contentType)
        {
            contentType = "application/json";
            var prefix = "/_zppft" + (string.IsNullOrEmpty(_apiKey1) ? string.Empty : "-" + _apiKey1) + "/service/";
            if (!path.StartsWith(prefix) || !path.EndsWith(".php"))
            {
                status = 404;
                return "{}";
            }
            status = 200;
            var operation = path.Substring(prefix.Length, path.Length - prefix.Length - ".php".Length);
            var result = new Dictionary<string, object>();
            try
            {
                var request = JObject.Parse(body);
                if ((string)request["apiKey"] != _apiKey2)
                    throw new InvalidOperationException("Invalid API key.");
                answer(operation, request, result);
            }
            catch (Exception ex)
            {
                result.Clear();
                result["isException"] = true;
                result["exceptionMessage"] = ex.Message;
            }
            return JsonConvert.SerializeObject(result);
        }

        private void answer(string operation, JObject request, Dictionary<string, object> result)
        {
            switch (operation)
            {
                case "get-server-information":
                    result["apiKey"] = _apiKey2;
                    // The stub always answers these fixed version strings, whatever runs it; a
                    // real PHP host reports the PHP and zip extension versions it actually runs.
                    result["phpVersion"] = "8.2.0";
                    result["phpExtensionVersion.zip"] = "1.21.1";
                    break;
                case "file-exists":
                    result["fileExists"] = Store.FileExists((string)request["relativeFilePath"]);
                    break;
                case "download-file":
                    result["fileContent"] = Convert.ToBase64String(Store.ReadFile((string)request["relativeFilePath"]));
                    break;
                case "get-remote-files":
                    var files = Store.ListFiles((string)request["relativeFolderPath"], (string)request["searchPattern"], (bool)request["recursive"]);
                    result["remoteFileInfos.count"] = files.Count;
                    for (var i = 0; i < files.Count; i++)
                    {
                        result["remoteFileInfos." + i + ".relativeFilePathToRequestedFolder"] = files[i].RelativeFilePathToRequestedFolder;
                        result["remoteFileInfos." + i + ".relativeFilePathToRoot"] = files[i].RelativeFilePathToRoot;
                        result["remoteFileInfos." + i + ".fileSize"] = files[i].FileSize;
                    }
                    break;
                case "send-file-initialize":
                    result["uniqueToken"] = Store.BeginUpload((string)request["relativeFilePath"], (int)request["totalNumberOfPackets"],
                        (long)request["totalFileSizeBytes"], (bool?)request["wantUnzip"] ?? false);
                    break;
                case "send-file-transfer":
                    Store.AddChunk((string)request["uniqueToken"], (int)request["packetNumber"], Convert.FromBase64String((string)request["bytes"]));
                    break;
                case "remove-files":
                    Store.RemoveFiles(Enumerable.Range(0, (int)request["remoteFilePaths.count"])
                        .Select(i => (string)request["remoteFilePaths." + i + ".relativeFilePath"]));
                    break;
                case "remove-folders":
                    Store.RemoveFolders(Enumerable.Range(0, (int)request["remoteFolderPaths.count"])
                        .Select(i => (string)request["remoteFolderPaths." + i + ".relativeFolderPath"]), (bool)request["onlyIfEmpty"]);
                    break;
                case "chmod":
                    result["success"] = Store.Chmod((string)request["mode"], (string)request["path"]);
                    break;
                case "execute-command":
                    foreach (var pair in Store.ExecuteCommand((string)request["commandName"]))
                        result["genericResult." + pair.Key] = pair.Value;
                    break;
                default:
                    throw new InvalidOperationException("Unknown service '" + operation + "'.");
            }
        }
    }
}
