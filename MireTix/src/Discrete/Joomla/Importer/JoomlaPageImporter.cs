/*
 * Joomla page importer that swaps in the Joomla article importer and content node detector.
 * Everything else, including how articles are detected, comes from the general page importer.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Joomla.Importer
{
	/// <summary>
	/// Joomla specific page importer.
	/// </summary>
	internal sealed class JoomlaPageImporter : GeneralPageImporter
	{
		public JoomlaPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
		{
		}

		/// <inheritdoc />
		protected override ArticleImporterBase GetArticleImporter()
		{
			return new JoomlaArticleImporter(AdditionalUrlsProvider, Page);
		}

		/// <inheritdoc />
		protected override ContentNodeDetectorBase GetContentNodeDetector()
		{
			return new JoomlaContentNodeDetector(Page, Doc);
		}
	}
}
