/*
 * Adds no behavior to ArticleImporterBase; its constructor just forwards the URL provider factory
 * and page to the base.
 */
using System;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.WebToDate.Importer
{
    internal class WebToDateArticleImporter : ArticleImporterBase
    {
        public WebToDateArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
            : base(additionalUrlsProvider, page)
        {
        }
    }
}
