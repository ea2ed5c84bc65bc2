/*
 * Builds a Menu from the menu table of a local project database and the folder its pages were
 * downloaded into. GenerateMenu loads rows of type 1 or 2 from main.mdb as Elements and walks the
 * tree twice. The first walk gives file elements a MenuItem that points at the downloaded .html
 * file. The second walk adds each created item to AllItems, and to RootItems or its parent's
 * ChildItems depending on ParentItem. The first walk must finish first, since makeMenuItem can
 * create items for elements visited later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using MireTix.Discrete.WebToDate.MenuParserLocalFiles.Helper;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.WebToDate.MenuParserLocalFiles
{
    internal sealed class WebToDateLocalFileMenuParserInformation
    {
        public HtmlImportConfiguration Configuration { get; set; }
        public string MdbFolderPath { get; set; }
        public string DownloadedIntoFolderPath { get; set; }
    }

    internal static class WebToDateLocalFileMenuParser
    {
        public static Menu GenerateMenu(WebToDateLocalFileMenuParserInformation information)
        {
            DataTable menuSqlite = MdbHelper.Read(Path.Combine(information.MdbFolderPath, "main.mdb"),
                "SELECT * FROM [main] WHERE [type]=1 OR [type]=2 ORDER BY [sort_order]");
            List<Element> all = menuSqlite.Rows.Cast<DataRow>().Select(ElementHelper.MakeElement).ToList();

            all.IterateTree(element =>
            {
                // The null check skips files an earlier call already built as a grandparent index.
                if (element.Type == ElementType.File && element.MenuItem == null)
                {
                    element.MenuItem = makeMenuItem(information, all, element);
                }
            });

            Menu ret = new Menu();
            
            all.IterateTree(element =>
            {
                if (element.MenuItem != null)
                {
                    ret.AllItems.AddIfNotPresent(element.MenuItem);
                    MenuItem parentItem = element.MenuItem.ParentItem;
                    if (parentItem == null)
                    {
                        ret.RootItems.AddIfNotPresent(element.MenuItem);
                    }
                    else
                    {
                        parentItem.ChildItems.AddIfNotPresent(element.MenuItem);
                    }
                }
            });

            // Returns null, not an empty menu, when no file produced an item.
            return ret.AllItems.Count > 0 ? ret : null;
        }

        private static MenuItem makeMenuItem(WebToDateLocalFileMenuParserInformation information, List<Element> all, Element element, int recursionDepth = 0)
        {
            // Stops chains of index lookups that keep recursing into further grandparent index
            // elements; past 30 levels it throws.
            if (recursionDepth > 30)
            {
                throw new Exception("Zu tief verschachtelte Aufrufe beim Menü-Bauen.");
            }

            // Collects names from the element up to its root, then adds the download folder and
            // reverses the list. Example: file kontakt in folder info under root folder site,
            // downloaded into C:\dl\, gives C:\dl\site\info\kontakt.html and the relative path
            // site/info/kontakt.html.
            List<string> parts = new List<string>();
            Element currentElement = element;
            while (currentElement != null)
            {
                switch (currentElement.Type)
                {
                    case ElementType.Folder:
                        parts.Add(currentElement.FileName);
                        break;
                    case ElementType.File:
                        parts.Add(currentElement.FileName + ".html");
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                currentElement = all.GetParent(currentElement);
            }

            parts.Add(information.DownloadedIntoFolderPath.TrimEnd('/', '\\'));
            parts.Reverse();

            FileInfo fi = new FileInfo(string.Join("\\", parts));

            // An empty caption falls back to the parent's caption, and then to Startseite only for
            // the first root element; otherwise it stays empty.
            string caption = element.Caption;
            if (string.IsNullOrEmpty(caption))
            {
                caption = all.GetParent(element)?.Caption ?? string.Empty;
            }
            if (string.IsNullOrEmpty(caption) && all.IsFirstRootElement(element))
            {
                caption = "Startseite";
            }

            UriResourceInformation uri = new UriResourceInformation(information.Configuration, new WebToDateDiscrete(information.Configuration), string.Join("/", parts.Skip(1)), new Uri(fi.FullName),
                new Uri(fi.DirectoryName), UriType.Content, caption, "a");

            // The parent MenuItem is the one of the grandparent folder's index element, built
            // recursively on demand; if none is found, the new item becomes a root item.
            Element parentParentElement = all.GetParentParentIndex(element);
            if (parentParentElement != null && parentParentElement.MenuItem == null)
            {
                parentParentElement.MenuItem = makeMenuItem(information, all, parentParentElement, recursionDepth + 1);
            }

            return new MenuItem(parentParentElement?.MenuItem, uri) { Tag = element };
        }
    }
}
