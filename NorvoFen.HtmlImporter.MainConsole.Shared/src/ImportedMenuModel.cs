/*
 * Describes one imported menu item. Items form a tree through their parent and child unique import
 * IDs, and each carries its link text, link element, the URL forms it was resolved to and a
 * resource flag.
 */
namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    public sealed class ImportedMenuModel
    {
        public string UniqueImportID { get; set; }

        public string ParentItemUniqueImportID { get; set; }

        public string[] ChildItemUniqueImportIDs { get; set; }

        public string LinkName { get; set; }

        public string LinkElement { get; set; }

        public string OriginalUrl { get; set; }

        public string BaseUrl { get; set; }

        public string BaseUrlWithFolder { get; set; }

        public string AbsoluteUrl { get; set; }

        public bool IsResourceUrl { get; set; }

        public int PersitedObjectID { get; set; }

        public object Tag { get; set; }
    }
}
