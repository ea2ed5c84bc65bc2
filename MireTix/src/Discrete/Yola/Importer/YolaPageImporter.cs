/*
 * Page importer for this CMS. It keeps the general import flow but supplies its own article
 * importer, content node detector, and flat and nested article splitters. Each one is built from
 * the importer's provider factory, page or parsed document.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Yola.Importer
{
	internal sealed class YolaPageImporter : GeneralPageImporter
	{
		public YolaPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
			: base(additionalUrlsProvider, page)
		{
		}

		#region Overrides of GeneralPageImporter

		protected override ArticleImporterBase GetArticleImporter()
		{
			return new YolaArticleImporter(AdditionalUrlsProvider, Page);
		}

		protected override ContentNodeDetectorBase GetContentNodeDetector()
		{
			return new YolaContentNodeDetector(Page, Doc);
		}

		/// <summary>
		/// The splitters receive the same page and document as the detector, so they work on the
		/// document that detection may have altered.
		/// </summary>
		protected override GeneralFlatArticleSplitter GetFlatArticleSplitter()
		{
			return new YolaFlatArticleSplitter(Page, Doc);
		}

		protected override GeneralNestedArticleSplitter GetNestedArticleSplitter()
		{
			return new YolaNestedArticleSplitter(Page, Doc);
		}

		#endregion Overrides of GeneralPageImporter
	}
}
