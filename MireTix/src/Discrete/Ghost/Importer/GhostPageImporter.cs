/*
 * Page importer for Ghost that swaps in the Ghost article importer, content detector and nested
 * splitter through factory overrides. The flat splitter and every other step come from
 * GeneralPageImporter. The detector and the splitter are built on the importer's current Page and
 * Doc.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Ghost.Importer
{
    internal sealed class GhostPageImporter : GeneralPageImporter
    {
        public GhostPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }

        protected override ArticleImporterBase GetArticleImporter()
        {
            return new GhostArticleImporter(AdditionalUrlsProvider, Page);
        }

        protected override ContentNodeDetectorBase GetContentNodeDetector()
        {
            return new GhostContentNodeDetector(Page, Doc);
        }

        protected override GeneralNestedArticleSplitter GetNestedArticleSplitter()
        {
            return new GhostNestedArticleSplitter(Page, Doc);
        }
    }
}
