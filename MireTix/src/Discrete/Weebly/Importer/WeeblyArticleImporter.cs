/*
 * Adds nothing to GeneralArticleImporter; the constructor forwards the URL provider factory and
 * page unchanged.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Weebly.Importer
{
    internal sealed class WeeblyArticleImporter : GeneralArticleImporter
    {
        public WeeblyArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
            : base(additionalUrlsProvider, page)
        {
        }
    }
}
