/*
 * Article importer for this CMS that hands the additional-URL provider factory and the page to the
 * general article importer without adding behavior.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.NorvoFen.Importer
{
	internal sealed class NorvoFenArticleImporter : GeneralArticleImporter
	{
		public NorvoFenArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
			: base(additionalUrlsProvider, page)
		{
		}
	}
}
