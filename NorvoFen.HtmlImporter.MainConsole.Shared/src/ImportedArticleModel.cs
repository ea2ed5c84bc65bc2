/*
 * Describes one imported article, with its heading and HTML body and lists of the unique import
 * IDs of the resources, pages and other items it links to.
 */
namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    public sealed class ImportedArticleModel
    {
        public string UniqueImportID { get; set; }

        public string Heading { get; set; }

        public string HtmlContent { get; set; }

        public string[] LinkedResourceUniqueImportIDs { get; set; }

        public string[] LinkedOtherUniqueImportIDs { get; set; }

        public string[] LinkedPageUniqueImportIDs { get; set; }

        public int PersitedObjectID { get; set; }

        public object Tag { get; set; }
    }
}
