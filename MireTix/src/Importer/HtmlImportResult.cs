/*
 * Keeps the pages from an HTML import under a set of root pages and exposes flattened views of
 * pages, resources and articles. Each flattened view is rebuilt on every property access by
 * walking RootPages. Every collection is created with this result as its owner.
 */
using System.Collections.Generic;
using MireTix.Results;

namespace MireTix.Importer
{
    public class HtmlImportResult
    {
        private readonly HtmlImportConfiguration _importConfiguration;
        private readonly List<string> _pageTitles = new List<string>();
        
        public HtmlImportResult(HtmlImportConfiguration importConfiguration)
        {
            _importConfiguration = importConfiguration;
            RootPages = new ImportedPageCollection(this);
        }

        public ImportedPageCollection RootPages { get; private set; }

        /// <summary>
        /// Returns all pages retrieved in a flat collection
        /// </summary>
        public ImportedPageCollection AllPages
        {
            get
            {
                // Each call builds a new collection in which every root page comes before its deep
                // children and the next root follows them, so roots A and B give A, A's
                // descendants, B, B's descendants.
                var result = new ImportedPageCollection(this);
                foreach (var page in RootPages)
                {
                    result.Add(page);
                    result.AddRange(page.ChildPagesDeep);
                }
                return result;
            }
        }

        /// <summary>
        /// Returns all resources retrieved in a flat collection
        /// </summary>
        public ImportedResourceCollection AllResources
        {
            get
            {
                var result = new ImportedResourceCollection(this);
                foreach (var page in RootPages)
                {
                    result.AddRange(page.AllResourcesDeep);
                }
                return result;
            }
        }

        /// <summary>
        /// Returns all articles retrieved in a flat collection
        /// </summary>
        public ImportedArticleCollection AllArticles
        {
            get
            {
                var result = new ImportedArticleCollection(this);
                foreach (var page in RootPages)
                {
                    result.AddRange(page.AllArticlesDeep);
                }
                return result;
            }
        }

        public HtmlImportConfiguration ImportConfiguration
        {
            get { return _importConfiguration; }
        }

        /// <summary>
        /// Returns the backing list itself, so callers change the stored titles directly.
        /// </summary>
        public List<string> PageTitles
        {
            get { return _pageTitles; }
        }
    }
}
