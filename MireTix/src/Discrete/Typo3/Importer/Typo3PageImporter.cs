/*
 * Page importer for this CMS type. GeneralPageImporter drives the import, and these overrides swap
 * in the Typo3 article importer, content detector and both article splitters, each built from the
 * page and parsed document held by the base.
 */
using System;
using MireTix.Results;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;

namespace MireTix.Discrete.Typo3.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class Typo3PageImporter: GeneralPageImporter {
		#region Construction
		public Typo3PageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page) {}
		#endregion

		#region Input Handling
		protected override ArticleImporterBase GetArticleImporter() {
			return new Typo3ArticleImporter(AdditionalUrlsProvider, Page);
		}

		protected override ContentNodeDetectorBase GetContentNodeDetector() {
			return new Typo3ContentNodeDetector(Page, Doc);
		}

		protected override GeneralFlatArticleSplitter GetFlatArticleSplitter() {
			return new Typo3FlatArticleSplitter(Page, Doc);
		}

		protected override GeneralNestedArticleSplitter GetNestedArticleSplitter() {
			return new Typo3NestedArticleSplitter(Page, Doc);
		}
		#endregion
	}
	#endregion

}
