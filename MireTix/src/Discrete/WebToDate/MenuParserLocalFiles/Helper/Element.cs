/*
 * Turns rows of the menu table into Element records and navigates them as a tree. MakeElement maps
 * one DataRow, sets the parent id to null when it marks a root, and gives root elements a
 * RootSortOrder. The other helpers link elements only by case-insensitive comparison of Unique,
 * ParentUnique and IndexUnique across the whole list, not by stored references. IterateTree walks
 * depth-first, parent before children, with roots ordered by RootSortOrder then SortOrder and
 * children by SortOrder. Callers fill MenuItem while walking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Linq;
using MireTix.Results;

namespace MireTix.Discrete.WebToDate.MenuParserLocalFiles.Helper
{
    [DebuggerDisplay("{DebuggerDisplay}")]
    internal sealed class Element
    {
        public ElementType Type { get; set; }
        public string Unique { get; set; }
        public string ParentUnique { get; set; }
        public string IndexUnique { get; set; }
        public string Caption { get; set; }
        public string FileName { get; set; }
        public int SortOrder { get; set; }
        public int RootSortOrder { get; set; }

        public MenuItem MenuItem { get; set; }

        /// <summary>
        /// Shows the menu item's absolute URI when it has one. Otherwise it shows the type, caption
        /// and file name, adding .html for files; any other ElementType throws.
        /// </summary>
        private string DebuggerDisplay
        {
            get
            {
                if (string.IsNullOrEmpty(MenuItem?.Info?.AbsoluteUri?.ToString()))
                {
                    switch (Type)
                    {
                        case ElementType.Folder:
                            return
                                $"[Folder] Caption = '{Caption}', folder name = '{FileName}'.";
                        case ElementType.File:
                            return
                                $"[File] Caption = '{Caption}', file name = '{FileName}.html'.";
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                return MenuItem.Info.AbsoluteUri.ToString();
            }
        }
    }

    internal static class ElementHelper
    {
        public static Element MakeElement(DataRow row)
        {
            int type = row.Field<int>("type");
            string unique = row.Field<string>("uid");
            // Read as object so isRoot can test the value; ParentUnique is cleared when isRoot
            // reports a root marker.
            object parentUnique = row.Field<string>("uid_parent");
            object indexUnique = row.Field<string>("uid_index");
            string caption = row.Field<string>("caption");
            string fileName = row.Field<string>("filename");
            int sortOrder = row.Field<int>("sort_order");

            Element ret = new Element
            {
                Caption = caption,
                FileName = fileName,
                IndexUnique = indexUnique as string,
                ParentUnique = isRoot(parentUnique) ? null : parentUnique as string,
                Type = (ElementType)type,
                Unique = unique,
                SortOrder = sortOrder
            };

            // Only root elements get a RootSortOrder; for others it stays 0, and only
            // GetRootElements, which keeps roots alone, sorts by it.
            if (string.IsNullOrEmpty(ret.ParentUnique))
            {
                switch (ret.Type)
                {
                    case ElementType.Folder:
                        ret.RootSortOrder = 0;
                        break;
                    case ElementType.File:
                        // Root files named default or index, in any letter case, get -10000, so
                        // they sort before root folders (0) and other root files (1). Example:
                        // root items index, folder news and file about come out as index, news,
                        // about, whatever their SortOrder.
                        if (string.Equals(ret.FileName, "default", StringComparison.InvariantCultureIgnoreCase) ||
                            string.Equals(ret.FileName, "index", StringComparison.InvariantCultureIgnoreCase))
                        {
                            ret.RootSortOrder = -10000;
                        }
                        else
                        {
                            ret.RootSortOrder = 1;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

            }
            return ret;
        }

        /// <summary>
        /// Null, DBNull, a non-string value, an empty string, the text (none) and any string of
        /// only 0 characters all mark a root. For example "000" is a root, while "0A1" is a real
        /// parent id.
        /// </summary>
        private static bool isRoot(object uid)
        {
            if (uid == null || uid == DBNull.Value)
            {
                return true;
            }
            string u = uid as string;
            if (!string.IsNullOrEmpty(u) && u != "(none)")
            {
                return u.All(c => c == '0');
            }
            return true;
        }

        /// <summary>
        /// Starts from the ordered roots; an element whose ParentUnique matches no element in the
        /// list is never reached.
        /// </summary>
        public static void IterateTree(this List<Element> all, Action<Element> visitor)
        {
            foreach (Element element in all.GetRootElements())
            {
                doIterate(all, element, visitor);
            }
        }

        private static void doIterate(IList<Element> all, Element currentElement, Action<Element> visitor)
        {
            if (currentElement != null)
            {
                visitor(currentElement);
            }

            foreach (Element subElement in all.GetDirectChildren(currentElement))
            {
                doIterate(all, subElement, visitor);
            }
        }

        /// <summary>
        /// Returns null for roots and when no Unique matches; with duplicate ids, the first in list
        /// order wins.
        /// </summary>
        public static Element GetParent(this IEnumerable<Element> all, Element element)
        {
            return string.IsNullOrEmpty(element.ParentUnique) ? null : all.FirstOrDefault(a => string.Equals(a.Unique, element.ParentUnique, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Compares against the first element in root order, so a root index or default file, when
        /// present, is the first root element.
        /// </summary>
        public static bool IsFirstRootElement(this IEnumerable<Element> all, Element element)
        {
            IList<Element> root = all.ToList().GetRootElements();
            return root.Any() && string.Equals(root.First().Unique, element.Unique, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Accepts only files and throws for anything else. Walks from the file to its parent and
        /// grandparent, then returns the element whose Unique equals the grandparent's IndexUnique.
        /// Example: a file in folder A inside folder B, with B.IndexUnique "x", returns the element
        /// with uid x. A file at the root or in a root folder, or any missing link, gives null.
        /// </summary>
        public static Element GetParentParentIndex(this IEnumerable<Element> all, Element element)
        {
            if (element.Type != ElementType.File)
            {
                throw new ArgumentOutOfRangeException(nameof(Element.Type));
            }

            List<Element> copy = all.ToList();

            Element parentElement = string.IsNullOrEmpty(element.ParentUnique) ? null : copy.FirstOrDefault(a => string.Equals(a.Unique, element.ParentUnique, StringComparison.InvariantCultureIgnoreCase));
            Element parentParentElement = string.IsNullOrEmpty(parentElement?.ParentUnique) ? null : copy.FirstOrDefault(a => string.Equals(a.Unique, parentElement.ParentUnique, StringComparison.InvariantCultureIgnoreCase));

            return copy.GetElementByUnique(parentParentElement?.IndexUnique);
        }

        private static Element GetElementByUnique(this IEnumerable<Element> all, string unique)
        {
            return string.IsNullOrEmpty(unique) ? null : all.FirstOrDefault(a => string.Equals(a.Unique, unique, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// OrderBy is stable, so children with equal SortOrder keep their list order.
        /// </summary>
        private static IList<Element> GetDirectChildren(this IEnumerable<Element> all, Element element)
        {
            return
                all.Where(a => !string.IsNullOrEmpty(a.ParentUnique) && string.Equals(a.ParentUnique, element.Unique, StringComparison.InvariantCultureIgnoreCase))
                    .OrderBy(el => el.SortOrder)
                    .ToList();
        }

        private static IList<Element> GetRootElements(this IEnumerable<Element> all)
        {
            return
                all.Where(a => string.IsNullOrEmpty(a.ParentUnique))
                    .OrderBy(el => el.RootSortOrder)
                    .ThenBy(el => el.SortOrder)
                    .ToList();
        }
    }
}
