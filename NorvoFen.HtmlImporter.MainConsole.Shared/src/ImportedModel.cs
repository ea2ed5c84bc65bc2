/*
 * Bundles a whole import: flat arrays of all pages, resources, articles and menu items that refer
 * to each other by unique import ID, plus the IDs listed as roots.
 */
namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    public sealed class ImportedModel
    {
        public string[] RootPageUniqueImportIDs { get; set; }

        public string[] RootMenuItemUniqueImportIDs { get; set; }

        public string[] PageTitles { get; set; }

        public ImportedPageModel[] AllPages { get; set; }

        public ImportedResourceModel[] AllResources { get; set; }

        public ImportedArticleModel[] AllArticles { get; set; }

        public ImportedMenuModel[] AllMenuItems { get; set; }

        public string FolderPathToDeleteAtTheEnd { get; set; }

        public string SourceCmsType { get; set; }
    }
}
