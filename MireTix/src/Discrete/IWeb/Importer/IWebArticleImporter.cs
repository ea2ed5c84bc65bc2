/*
 * Article importer with no overrides; the provider lambda and the page go straight to
 * GeneralArticleImporter.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
    internal sealed class IWebArticleImporter : GeneralArticleImporter
    {
        public IWebArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }
    }
}
