/*
 * Ghost article importer that adds nothing to GeneralArticleImporter; it only passes the provider
 * lambda and the page to the base constructor.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Ghost.Importer
{
    internal sealed class GhostArticleImporter : GeneralArticleImporter
    {
        public GhostArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }
    }
}
