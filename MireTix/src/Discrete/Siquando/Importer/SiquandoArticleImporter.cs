/*
 * Supplies the per-page article importer for this CMS type; all of its work comes from
 * ArticleImporterBase, which receives the URL provider factory and the page as given.
 */
using System;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Siquando.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal class SiquandoArticleImporter: ArticleImporterBase {
		public SiquandoArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page) { }
	}
	#endregion
}
