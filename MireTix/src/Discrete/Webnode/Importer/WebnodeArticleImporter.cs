/*
 * Provides the article importer for this CMS type; all behaviour comes from
 * GeneralArticleImporter, which receives the URL provider factory and the page exactly as given.
 */
using System;
using MireTix.Results;
using MireTix.Discrete.General.Importer;
using MireTix.Main;

namespace MireTix.Discrete.Webnode.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class WebnodeArticleImporter: GeneralArticleImporter {

		#region Construction
		public WebnodeArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page) {
		}
		#endregion

		#region Helper helper

		#endregion
	}
	#endregion
}
