/*
 * Page importer that plugs this CMS's article importer, content detector and both splitters into
 * GeneralPageImporter, and turns on forced flat articles.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.HomepageBaukastenDe.Importer
{
    internal sealed class HomepageBaukastenDePageImporter : GeneralPageImporter
    {
        public HomepageBaukastenDePageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }

        protected override ArticleImporterBase GetArticleImporter()
        {
            return new HomepageBaukastenDeArticleImporter(AdditionalUrlsProvider, Page);
        }

        protected override ContentNodeDetectorBase GetContentNodeDetector()
        {
            return new HomepageBaukastenDeContentNodeDetector (Page, Doc);
        }

        /// <summary>
        /// Always true for this CMS. The flat splitter supplied below turns children h2, span, p
        /// into two articles, [h2, span] and [p], because h2 and p each start a new one.
        /// </summary>
        protected override bool ForceFlatArticles
        {
            get { return true; }
        }

        protected override GeneralFlatArticleSplitter GetFlatArticleSplitter()
        {
            return new HomepageBaukastenDeFlatArticleSplitter (Page, Doc);
        }

        protected override GeneralNestedArticleSplitter GetNestedArticleSplitter()
        {
            return new HomepageBaukastenDeNestedArticleSplitter (Page, Doc);
        }
    }
}
