/*
 * Article importer for this CMS with no overrides; it passes the provider lambda and the page to
 * GeneralArticleImporter.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.HomepageBaukastenDe.Importer
{
    internal sealed class HomepageBaukastenDeArticleImporter : GeneralArticleImporter
    {
        public HomepageBaukastenDeArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }
    }
}
