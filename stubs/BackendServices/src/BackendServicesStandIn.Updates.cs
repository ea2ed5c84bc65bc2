// Stand-in for the maker's update check web service of the main program ("CheckUpdate.IsUpdatePresent"). The newest
// version is described in the data folder's update.txt ("NewVersionNumber=...", "DirectDownloadUrl=...",
// "DownloadWebsiteUrl=..."); an update is present when its version is greater than the one the client sends.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace NorvoFen.BackendServices
{
    public sealed partial class BackendServicesStandIn
    {
        private XElement updateCall(XElement call)
        {
            if (call.Name.LocalName != "IsUpdatePresent")
            {
                return null;
            }

            var information = child(call, "information");
            var values = readValues(Path.Combine(DataFolderPath, "update.txt")).ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
            values.TryGetValue("NewVersionNumber", out var newVersion);
            var isPresent = !string.IsNullOrEmpty(newVersion) && isNewer(newVersion, (string)child(information, "CurrentVersionStringToCheckAgainst"));

            var result = new XElement(S + "IsUpdatePresentResult", new XElement(S + "IsPresent", isPresent ? "true" : "false"));
            if (isPresent)
            {
                result.Add(new XElement(S + "NewVersionNumber", newVersion));
                foreach (var name in new[] { "DirectDownloadUrl", "DownloadWebsiteUrl" })
                {
                    if (values.TryGetValue(name, out var value))
                    {
                        result.Add(new XElement(S + name, value));
                    }
                }
            }

            return new XElement(S + "IsUpdatePresentResponse", result);
        }
    }
}
