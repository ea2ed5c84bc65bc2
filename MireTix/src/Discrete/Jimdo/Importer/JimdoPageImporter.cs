/*
 * Wires the Jimdo article importer and content node detector into the general page importer and
 * chooses how a page is split into articles. Jimdo's module-based splitting is tried on the
 * detected content node first, and the general article detection is used only when that yields no
 * article.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Jimdo.Importer
{
	/// <summary>
	/// Jimdo specific page importer.
	/// </summary>
	/// <remarks>Implements <see cref="JimdoDiscrete"/> abilities.</remarks>
	internal sealed class JimdoPageImporter : GeneralPageImporter
	{
		public JimdoPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
		{
		}

		/// <inheritdoc />
		protected override ArticleImporterBase GetArticleImporter()
		{
			return new JimdoArticleImporter(AdditionalUrlsProvider, Page);
		}

		/// <inheritdoc />
		protected override ContentNodeDetectorBase GetContentNodeDetector()
		{
			return new JimdoContentNodeDetector(Page, Doc);
		}

		/// <inheritdoc />
		protected override XmlArticleCollection DetectArticles()
		{
			// This is the general detector's result whenever content_area is absent.
			var contentNode = GetContentNodeDetector().Detect();
			var flat = new JimdoFlatArticleSplitter(Page, Doc).Split(contentNode);
			if (flat.Count > 0)
			{
				return flat;
			}

			return new XmlArticleCollection(base.DetectArticles());
		}
	}
}
