/*
 * Default article importer for all CMS types. It passes its provider factory and page to
 * ArticleImporterBase and overrides nothing.
 */
using System;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.General.Importer
{
    internal class GeneralArticleImporter : ArticleImporterBase
    {
        public GeneralArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }
    }
}
