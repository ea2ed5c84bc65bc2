/*
 * Imports WordPress pages by detecting the content node and splitting it with the WordPress nested
 * splitter. When that gives nothing, the general importer's article detection is used. The other
 * overrides supply WordPress versions of the article importer, content detector and nested
 * splitter.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;
using MireTix.Helper.Xml;

namespace MireTix.Discrete.WordPress.Importer
{
    internal sealed class WordPressPageImporter : GeneralPageImporter
    {
        public WordPressPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
            : base(additionalUrlsProvider, page)
        {
        }

        protected override ArticleImporterBase GetArticleImporter()
        {
            return new WordPressArticleImporter(AdditionalUrlsProvider, Page);
        }

        protected override ContentNodeDetectorBase GetContentNodeDetector()
        {
            return new WordPressContentNodeDetector(Page, Doc);
        }

        protected override GeneralNestedArticleSplitter GetNestedArticleSplitter()
        {
            return new WordPressNestedArticleSplitter(Page, Doc);
        }

        protected override XmlArticleCollection DetectArticles()
        {
            XmlNode contentNode = GetContentNodeDetector().Detect();
            XmlArticleCollection articles = GetNestedArticleSplitter().Split(contentNode);
            // Reached on an empty split, including when Detect returned null, since the WordPress
            // splitter returns an empty collection for a null node.
            if (articles.Count <= 0)
            {
                // The base result is wrapped in a new XmlArticleCollection before it is returned.
                articles = new XmlArticleCollection(base.DetectArticles());
            }
            return articles;
        }
    }
}
