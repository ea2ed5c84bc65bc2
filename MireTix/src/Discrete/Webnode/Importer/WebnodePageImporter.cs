/*
 * Page importer for this CMS type. GeneralPageImporter drives the import, and these overrides
 * supply the Webnode article importer, content detector and both article splitters, each built
 * from the page and parsed document held by the base.
 */
using System;
using MireTix.Results;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;

namespace MireTix.Discrete.Webnode.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class WebnodePageImporter: GeneralPageImporter {

		#region Construction
		public WebnodePageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page){
		}
		#endregion

		#region Helper helper

		#endregion

		protected override ArticleImporterBase GetArticleImporter() {
			return new WebnodeArticleImporter(AdditionalUrlsProvider, Page);
		}

		protected override ContentNodeDetectorBase GetContentNodeDetector() {
			return new WebnodeContentNodeDetector(Page, Doc);
		}

		protected override GeneralFlatArticleSplitter GetFlatArticleSplitter() {
			return new WebnodeFlatArticleSplitter(Page, Doc);
		}

		protected override GeneralNestedArticleSplitter GetNestedArticleSplitter() {
			return new WebnodeNestedArticleSplitter(Page, Doc);
		}
	}
	#endregion
}
