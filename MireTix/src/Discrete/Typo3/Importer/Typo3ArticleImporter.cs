/*
 * Provides the article importer for this CMS type; all behaviour comes from
 * GeneralArticleImporter, which receives the URL provider factory and the page exactly as passed
 * in.
 */
using System;
using MireTix.Results;
using MireTix.Discrete.General.Importer;
using MireTix.Main;

namespace MireTix.Discrete.Typo3.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class Typo3ArticleImporter: GeneralArticleImporter {
		#region Construction
		public Typo3ArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page) {}
		#endregion

		#region Helper helper


		#endregion
	}
	#endregion

}
