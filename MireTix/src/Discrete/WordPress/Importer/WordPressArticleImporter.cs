/*
 * Adds nothing to GeneralArticleImporter; its constructor passes the URL provider factory and page
 * through unchanged.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.WordPress.Importer
{
    internal sealed class WordPressArticleImporter : GeneralArticleImporter
    {
        public WordPressArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
            : base(additionalUrlsProvider, page)
        {
        }
    }
}
