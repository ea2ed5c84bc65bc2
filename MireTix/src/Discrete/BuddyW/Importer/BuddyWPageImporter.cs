/*
 * Imports one BuddyW page by plugging BuddyW parts into the general page import: the content node
 * detector, both article splitters and the article importer. Each factory hands over the
 * importer's own page and parsed document, so all parts work on the same data.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.BuddyW.Importer
{
	internal sealed class BuddyWPageImporter : GeneralPageImporter
	{
		public BuddyWPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
			: base(additionalUrlsProvider, page)
		{}



		protected override ArticleImporterBase GetArticleImporter()
		{
			return (new BuddyWArticleImporter(AdditionalUrlsProvider, Page));
		}

		protected override ContentNodeDetectorBase GetContentNodeDetector()
		{
			return (new BuddyWContentNodeDetector(Page, Doc));
		}

		protected override GeneralFlatArticleSplitter GetFlatArticleSplitter()
		{
			return (new BuddyWFlatArticleSplitter(Page, Doc));
		}

		protected override GeneralNestedArticleSplitter GetNestedArticleSplitter()
		{
			return (new BuddyWNestedArticleSplitter(Page, Doc));
		}
	}
}
