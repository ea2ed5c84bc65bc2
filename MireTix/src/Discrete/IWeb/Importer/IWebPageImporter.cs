/*
 * Adapts GeneralPageImporter to IWeb pages: it hands out the IWeb article importer and content
 * node detector, and it overrides article detection. DetectArticles finds the content node and
 * splits it flat, and it falls back to the base detection only when that split gives nothing.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
	/// <summary>
	/// IWeb specific page importer.
	/// </summary>
	/// <remarks>Implements <see cref="IWebDiscrete"/> abilities.</remarks>
	internal sealed partial class IWebPageImporter : GeneralPageImporter
	{
		public IWebPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
		{
		}

		/// <inheritdoc />
		protected override ArticleImporterBase GetArticleImporter()
		{
			return new IWebArticleImporter(AdditionalUrlsProvider, Page);
		}

		/// <inheritdoc />
		protected override ContentNodeDetectorBase GetContentNodeDetector()
		{
			return new IWebContentNodeDetector(Page, Doc);
		}

		/// <inheritdoc />
		protected override XmlArticleCollection DetectArticles()
		{
			var contentNode = GetContentNodeDetector().Detect();
			var flat = new IWebFlatArticleSplitter(Page, Doc).Split(contentNode);
			// An empty flat result, counted after headlines are combined, is the only case that
			// reaches base detection.
			if (flat.Count > 0)
			{
				return flat;
			}

			return new XmlArticleCollection(base.DetectArticles());
		}
	}
}
