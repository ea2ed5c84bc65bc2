/*
 * Results for one article taken from an imported page: a heading, HTML content and three link
 * lists, plus a list type that keeps the owning import result. The article passes a null URI to
 * its base, so its own Uri stays null and only virtual URIs can be added.
 */
using System.Collections.Generic;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Results
{
    public class ImportedArticle : ImportedBase
    {
        /// <summary>
        /// All three link collections start empty and share this article's import result.
        /// </summary>
        public ImportedArticle( HtmlImportResult importResult )
            : base( importResult, null )
        {
            LinkedResources = new ImportedResourceCollection( importResult );
            LinkedPages = new ImportedPageCollection( importResult );
            LinkedOthers = new ImportedResourceCollection( importResult );
        }

        public string Heading { get; set; }

        public string HtmlContent { get; set; }

        public ImportedResourceCollection LinkedResources { get; }

        public ImportedResourceCollection LinkedOthers { get; }

        public ImportedPageCollection LinkedPages { get; }

        /// <summary>
        /// True once at least one resource is linked; HasOthers works the same way on LinkedOthers.
        /// </summary>
        public bool HasResources => LinkedResources.Count > 0;

        public bool HasOthers => LinkedOthers.Count > 0;
    }

    public class ImportedArticleCollection : List< ImportedArticle >
    {
        public ImportedArticleCollection( HtmlImportResult importResult )
        {
            ImportResult = importResult;
        }

        public HtmlImportResult ImportResult { get; }
    }

}
