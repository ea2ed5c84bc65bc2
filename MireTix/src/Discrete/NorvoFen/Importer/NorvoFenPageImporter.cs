/*
 * Page importer for this CMS that keeps the general import flow and only swaps in its own article
 * importer and content node detector. Both are built from the importer's provider factory, page
 * and parsed document.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.NorvoFen.Importer
{
	internal sealed class NorvoFenPageImporter : GeneralPageImporter
	{
		public NorvoFenPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
			: base(additionalUrlsProvider, page)
		{
		}

		#region Overrides of GeneralPageImporter

		protected override ArticleImporterBase GetArticleImporter()
		{
			return new NorvoFenArticleImporter(AdditionalUrlsProvider, Page);
		}

		protected override ContentNodeDetectorBase GetContentNodeDetector()
		{
			return new NorvoFenContentNodeDetector(Page, Doc);
		}

		#endregion Overrides of GeneralPageImporter
	}
}
