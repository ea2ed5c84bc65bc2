// Stand-in for the maker's online library web services of the main program: "OnlineLayoutLibrary.CheckDownloadLayout",
// "OnlineWidgetLibrary.CheckDownloadWidgets", "OnlineArticleGroupLibrary.CheckDownloadArticleGroup" and
// "OnlineProjectTemplateLibrary.CheckDownloadProjectTemplate". The items are folders of the data folder:
//   library/<kind>/<folder name>/version.txt    the version on offer ("1.2.0.0")
//   library/<kind>/<folder name>/content/...    the files, sent zipped as ContentBytes
//   library/<kind>/<folder name>/not-allowed     present: the item may not be taken (NotAllowedToSelect...)
// with <kind> layouts, widgets, articlegroups, projecttemplates. An item the client has in an older version (or
// incomplete) comes back with its content; one it has in the same version comes back as up to date; items the
// client does not have are added unless the request asks for single elements only.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace NorvoFen.BackendServices
{
    public sealed partial class BackendServicesStandIn
    {
        /// <summary>The namespace of the library item types (the generated proxies keep it).</summary>
        private static readonly XNamespace C = "http://webservices.example/CumulatedComponentsUpgrader";

        private sealed class LibraryKind
        {
            public string Folder;
            public string InfoElement;     // e.g. "LayoutInfos"
            public string ResultsElement;  // e.g. "LayoutResults"
            public string ResultItem;      // e.g. "OnlineLayoutLibrarySingleLayoutResult"
            public string Name;            // e.g. "Layout" (LayoutFolderName, HaveLayoutVersionNumber, NotAllowedToSelectLayout, LayoutID)
        }

        private static readonly Dictionary<string, LibraryKind> LibraryCalls = new Dictionary<string, LibraryKind>
        {
            ["CheckDownloadLayout"] = new LibraryKind { Folder = "layouts", InfoElement = "LayoutInfos", ResultsElement = "LayoutResults", ResultItem = "OnlineLayoutLibrarySingleLayoutResult", Name = "Layout" },
            ["CheckDownloadWidgets"] = new LibraryKind { Folder = "widgets", InfoElement = "WidgetInfos", ResultsElement = "WidgetResults", ResultItem = "OnlineWidgetLibrarySingleWidgetResult", Name = "Widget" },
            ["CheckDownloadArticleGroup"] = new LibraryKind { Folder = "articlegroups", InfoElement = "ArticleGroupInfos", ResultsElement = "ArticleGroupResults", ResultItem = "OnlineArticleGroupLibrarySingleArticleGroupResult", Name = "ArticleGroup" },
            ["CheckDownloadProjectTemplate"] = new LibraryKind { Folder = "projecttemplates", InfoElement = "ProjectTemplateInfos", ResultsElement = "ProjectTemplateResults", ResultItem = "OnlineProjectTemplateLibrarySingleProjectTemplateResult", Name = "ProjectTemplate" }
        };

        private XElement libraryCall(XElement call)
        {
            if (!LibraryCalls.TryGetValue(call.Name.LocalName, out var kind))
            {
                return null;
            }

            var information = child(call, "information");
            var libraryFolder = new DirectoryInfo(Path.Combine(DataFolderPath, "library", kind.Folder));
            var offered = libraryFolder.Exists
                ? libraryFolder.GetDirectories().Where(d => File.Exists(Path.Combine(d.FullName, "version.txt"))).ToDictionary(d => d.Name, StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, DirectoryInfo>(StringComparer.OrdinalIgnoreCase);

            // What the client has: a list, or (layouts) one item named in the request itself.
            var had = (child(information, kind.InfoElement)?.Elements() ?? Enumerable.Empty<XElement>())
                .Select(e => new
                {
                    FolderName = (string)child(e, kind.Name + "FolderName"),
                    Version = (string)child(e, "Have" + kind.Name + "VersionNumber"),
                    IsIncomplete = (bool?)child(e, "IsIncomplete") ?? false
                })
                .ToList();
            var single = (string)child(information, kind.Name + "FolderName");
            if (!string.IsNullOrEmpty(single))
            {
                had.Add(new { FolderName = single, Version = (string)child(information, "Have" + kind.Name + "VersionNumber"), IsIncomplete = (bool?)child(information, "IsIncomplete") ?? false });
            }

            var singleOnly = ((bool?)child(information, "WantSingleElementOnly") ?? false) ||
                             ((bool?)child(information, "DontAddNewElements") ?? false) ||
                             ((bool?)child(information, "DoNotAddOthers") ?? false) ||
                             !string.IsNullOrEmpty(single);

            var results = new List<XElement>();
            var anyExists = false;
            foreach (var item in had.Where(h => !string.IsNullOrEmpty(h.FolderName)))
            {
                if (!offered.TryGetValue(item.FolderName, out var folder))
                {
                    continue;
                }

                anyExists = true;
                var upToDate = !item.IsIncomplete && !isNewer(readVersion(folder), item.Version);
                results.Add(libraryResult(kind, folder, upToDate));
            }

            if (!singleOnly)
            {
                foreach (var folder in offered.Values.Where(f => had.All(h => !string.Equals(h.FolderName, f.Name, StringComparison.OrdinalIgnoreCase))))
                {
                    results.Add(libraryResult(kind, folder, false));
                }
            }

            var responseName = call.Name.LocalName;
            return new XElement(S + responseName + "Response",
                new XElement(S + responseName + "Result",
                    new XElement(S + kind.ResultsElement, results),
                    new XElement(S + "AdditionalInfos",
                        infoValue("__layoutExists", anyExists ? "true" : "false"),
                        infoValue("__mustRebuildWebsite", results.Any(r => (string)r.Element(C + "YourVersionIsUpToDate") == "false") ? "true" : "false"))));
        }

        private XElement libraryResult(LibraryKind kind, DirectoryInfo folder, bool upToDate)
        {
            var notAllowed = File.Exists(Path.Combine(folder.FullName, "not-allowed"));
            var result = new XElement(S + kind.ResultItem,
                new XElement(C + "YourVersionIsUpToDate", upToDate ? "true" : "false"),
                new XElement(C + "NotAllowedToSelect" + kind.Name, notAllowed ? "true" : "false"),
                new XElement(C + kind.Name + "ID", folder.Name),
                new XElement(C + "ContentFolderName", folder.Name));
            if (!upToDate && !notAllowed)
            {
                result.Add(new XElement(C + "ContentBytes", Convert.ToBase64String(zipFolder(new DirectoryInfo(Path.Combine(folder.FullName, "content"))))));
            }

            result.Add(new XElement(C + "IsVersionNumber", readVersion(folder)));
            return result;
        }

        private static XElement infoValue(string key, string value)
        {
            return new XElement(S + "InfoValue", new XElement(C + "Key", key), new XElement(C + "Value", value));
        }

        private static XElement child(XElement parent, string localName)
        {
            return parent?.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        private static string readVersion(DirectoryInfo folder)
        {
            return File.ReadAllText(Path.Combine(folder.FullName, "version.txt")).Trim();
        }

        private static bool isNewer(string offered, string had)
        {
            if (!Version.TryParse(had ?? string.Empty, out var hadVersion))
            {
                return true;
            }

            return Version.TryParse(offered, out var offeredVersion) && offeredVersion > hadVersion;
        }

        private static byte[] zipFolder(DirectoryInfo folder)
        {
            using (var stream = new MemoryStream())
            {
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    if (folder.Exists)
                    {
                        foreach (var file in folder.GetFiles("*", SearchOption.AllDirectories))
                        {
                            zip.CreateEntryFromFile(file.FullName, file.FullName.Substring(folder.FullName.Length + 1).Replace('\\', '/'));
                        }
                    }
                }

                return stream.ToArray();
            }
        }
    }
}
