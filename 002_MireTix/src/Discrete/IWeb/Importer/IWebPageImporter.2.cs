using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
    internal sealed class IWebPageImporter : GeneralPageImporter
    {
        public IWebPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }

        protected override ArticleImporterBase GetArticleImporter()
        {
            return new IWebArticleImporter(AdditionalUrlsProvider, Page);
        }

        protected override ContentNodeDetectorBase GetContentNodeDetector()
        {
            return new IWebContentNodeDetector(Page, Doc);
        }

        protected override GeneralFlatArticleSplitter GetFlatArticleSplitter()
        {
            return new IWebFlatArticleSplitter (Page, Doc);
        }

        protected override GeneralNestedArticleSplitter GetNestedArticleSplitter()
        {
            return new IWebNestedArticleSplitter(Page, Doc);
        }
    }
}
