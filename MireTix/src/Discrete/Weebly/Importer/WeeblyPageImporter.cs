/*
 * Plugs Weebly parts into the general page import: the factory methods return the Weebly article
 * importer, content detector, nested splitter and flat splitter, built on the same page and,
 * except the importer, the same document.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Weebly.Importer
{
    internal sealed class WeeblyPageImporter : GeneralPageImporter
    {
        public WeeblyPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
            : base(additionalUrlsProvider, page)
        {
        }

        protected override ArticleImporterBase GetArticleImporter()
        {
            return new WeeblyArticleImporter(AdditionalUrlsProvider, Page);
        }

        /// <summary>
        /// A new detector is built on each call over the current Doc.
        /// </summary>
        protected override ContentNodeDetectorBase GetContentNodeDetector()
        {
            return new WeeblyContentNodeDetector(Page, Doc);
        }

        protected override GeneralNestedArticleSplitter GetNestedArticleSplitter()
        {
            return new WeeblyNestedArticleSplitter(Page, Doc);
        }

        protected override GeneralFlatArticleSplitter GetFlatArticleSplitter()
        {
            return new WeeblyFlatArticleSplitter(Page, Doc);
        }
    }
}
