/*
 * Describes one imported page. The page sits in a tree through its parent and child unique import
 * IDs and points to its articles and resources by ID. It also carries metadata, content, file
 * location and flags.
 */
namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    public sealed class ImportedPageModel
    {
        public string UniqueImportID { get; set; }

        public string ParentPageUniqueImportID { get; set; }

        public string[] ChildPageUniqueImportIDs { get; set; }

        public string[] ArticleUniqueImportIDs { get; set; }

        public string[] ResourceUniqueImportIDs { get; set; }

        public string[] AllVirtualUrlsSorted { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Keywords { get; set; }

        public string Generator { get; set; }

        public string FilePath { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// The HasChildPages, HasArticles and HasResources flags are stored separately from the ID
        /// arrays, and nothing in this class keeps them in step, so whoever fills the model must
        /// set both.
        /// </summary>
        public bool HasChildPages { get; set; }

        public bool HasArticles { get; set; }

        public bool HasResources { get; set; }

        public bool IsDummy { get; set; }

        public bool IsEmpty { get; set; }

        public string Content { get; set; }

        public string AbsoluteUrl { get; set; }

        public int PersitedObjectID { get; set; }

        public object Tag { get; set; }
    }
}
