// Stand-in for the maker's online image library web service ("OnlineImageLibrary": Ping, GetCategories,
// GetImageDefinitions, DownloadImages). The pictures are files of the data folder:
//   library/images/<category id>-<category name>/<image id>-<file name>
// A search term finds the pictures whose file name holds it; a download hands out the file (for every version).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace NorvoFen.BackendServices
{
    public sealed partial class BackendServicesStandIn
    {
        private XElement imageCall(XElement call)
        {
            var information = child(call, "information");
            var name = call.Name.LocalName;
            switch (name)
            {
                case "Ping":
                    return response(name, new XElement(S + "Pong", (string)child(information, "Ping")),
                        new XElement(S + "AdditionalInfos",
                            imageInfoValue("__allowMultiSelect", "true"),
                            imageInfoValue("__minCharsForSearch", "3")));
                case "GetCategories":
                    return response(name, new XElement(S + "Categories", imageCategories().Select(c =>
                        new XElement(S + "OnlineImageLibraryCategory", new XElement(S + "ID", c.Key), new XElement(S + "Name", c.Value.Name.Substring(c.Value.Name.IndexOf('-') + 1))))));
                case "GetImageDefinitions":
                    var categoryId = (int?)child(information, "CategoryID") ?? 0;
                    var term = (string)child(information, "SearchTerm");
                    var found = allImages().Where(i => string.IsNullOrEmpty(term)
                        ? i.Category == categoryId
                        : i.File.Name.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0);
                    return response(name, new XElement(S + "ImageDefinitions", found.Select(imageDefinition)));
                case "DownloadImages":
                    var ids = new HashSet<int>((child(information, "ImageIDs")?.Elements() ?? Enumerable.Empty<XElement>()).Select(e => (int)e));
                    return response(name, new XElement(S + "Images", allImages().Where(i => ids.Contains(i.ID)).Select(i =>
                        new XElement(S + "OnlineImageLibraryImageContent",
                            new XElement(S + "ID", i.ID),
                            new XElement(S + "FileName", fileNameOf(i.File)),
                            new XElement(S + "Content", Convert.ToBase64String(File.ReadAllBytes(i.File.FullName)))))));
                default:
                    return null;
            }
        }

        private XElement response(string method, params object[] content)
        {
            return new XElement(S + method + "Response", new XElement(S + method + "Result", content));
        }

        private static XElement imageInfoValue(string key, string value)
        {
            return new XElement(S + "InfoValue", new XElement(S + "Key", key), new XElement(S + "Value", value));
        }

        private Dictionary<int, DirectoryInfo> imageCategories()
        {
            var folder = new DirectoryInfo(Path.Combine(DataFolderPath, "library", "images"));
            return folder.Exists
                ? folder.GetDirectories().Where(d => int.TryParse(d.Name.Split('-')[0], out _)).ToDictionary(d => int.Parse(d.Name.Split('-')[0]))
                : new Dictionary<int, DirectoryInfo>();
        }

        private IEnumerable<(int Category, int ID, FileInfo File)> allImages()
        {
            return imageCategories().SelectMany(c => c.Value.GetFiles()
                .Where(f => int.TryParse(f.Name.Split('-')[0], out _))
                .Select(f => (c.Key, int.Parse(f.Name.Split('-')[0]), f)));
        }

        private static string fileNameOf(FileInfo file)
        {
            return file.Name.Substring(file.Name.IndexOf('-') + 1);
        }

        private XElement imageDefinition((int Category, int ID, FileInfo File) image)
        {
            int width = 0, height = 0;
            try
            {
                using (var picture = Image.FromFile(image.File.FullName))
                {
                    width = picture.Width;
                    height = picture.Height;
                }
            }
            catch (Exception x) when (x is OutOfMemoryException || x is ArgumentException)
            {
                // Not a picture GDI+ reads: its size stays unknown.
            }

            return new XElement(S + "OnlineImageLibraryImageDefinition",
                new XElement(S + "ID", image.ID),
                new XElement(S + "Name", Path.GetFileNameWithoutExtension(fileNameOf(image.File))),
                new XElement(S + "FileName", fileNameOf(image.File)),
                new XElement(S + "FileSize", image.File.Length),
                new XElement(S + "FullWidthPixel", width),
                new XElement(S + "FullHeightPixel", height),
                new XElement(S + "DateImported", image.File.LastWriteTimeUtc.ToString("o")));
        }
    }
}
