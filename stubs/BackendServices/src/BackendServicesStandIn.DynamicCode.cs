// Stand-in for the maker's module download web service of the main program ("DynamicCodeLoader.CheckDownloadModule"),
// through which the main program fetches its program modules (the site spider "htmlspider", the site importer
// "htmlimporter", ...) into the user's DynamicCode folder. The modules are folders of the data folder:
//   modules/<module name>/...                 the module's files, sent zipped (GET DynamicCode/<module name>.zip)
//   modules/<module name>/ModuleVersion.dll   optional: its assembly version is the version on offer
// A module the client has in the version on offer comes back as up to date; else with its download address.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml.Linq;

namespace NorvoFen.BackendServices
{
    public sealed partial class BackendServicesStandIn
    {
        private const string ModuleDownloadPath = "/DynamicCode/";

        private XElement moduleCall(XElement call)
        {
            if (call.Name.LocalName != "CheckDownloadModule" && call.Name.LocalName != "CheckDownloadModule2")
            {
                return null;
            }

            var d = call.Name.Namespace;
            var information = child(call, "information");
            var name = (string)child(information, "ModuleName");
            var folder = moduleFolder(name) ?? throw new InvalidOperationException("Unknown module '" + name + "'.");
            var versionFile = Path.Combine(folder.FullName, "ModuleVersion.dll");
            var offered = File.Exists(versionFile) ? AssemblyName.GetAssemblyName(versionFile).Version.ToString() : null;
            var upToDate = offered != null && !isNewer(offered, (string)child(information, "HaveVersionNumber"));

            var result = new XElement(d + call.Name.LocalName + "Result", new XElement(d + "YourVersionIsUpToDate", upToDate ? "true" : "false"));
            if (!upToDate)
            {
                result.Add(new XElement(d + "DirectDownloadFromUrl", BaseUrl + ModuleDownloadPath.TrimStart('/') + folder.Name + ".zip"),
                    new XElement(d + "ContentFileName", folder.Name + ".zip"),
                    new XElement(d + "ContentFileSize", zipFolder(folder).Length));
            }

            result.Add(new XElement(d + "IsVersionNumber", offered));
            return new XElement(d + call.Name.LocalName + "Response", result);
        }

        /// <summary>Answers a GET of a module's zip; false for any other page.</summary>
        private bool moduleDownload(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            if (!path.StartsWith(ModuleDownloadPath, StringComparison.OrdinalIgnoreCase) || !path.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            var folder = moduleFolder(Path.GetFileNameWithoutExtension(path));
            var bytes = folder == null ? null : zipFolder(folder);
            context.Response.StatusCode = bytes == null ? 404 : 200;
            context.Response.ContentType = "application/zip";
            context.Response.ContentLength64 = bytes?.Length ?? 0;
            context.Response.OutputStream.Write(bytes ?? new byte[0], 0, bytes?.Length ?? 0);
            context.Response.Close();
            return true;
        }

        private DirectoryInfo moduleFolder(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.StartsWith("."))
            {
                return null;
            }

            var folder = new DirectoryInfo(Path.Combine(DataFolderPath, "modules", name));
            return folder.Exists ? folder : null;
        }
    }
}
