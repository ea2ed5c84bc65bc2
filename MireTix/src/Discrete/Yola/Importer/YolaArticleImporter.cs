/*
 * Article importer for this CMS that passes the provider factory and page to the general article
 * importer without adding behavior.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Yola.Importer
{
	internal sealed class YolaArticleImporter : GeneralArticleImporter
	{
		public YolaArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
			: base(additionalUrlsProvider, page)
		{
		}
	}
}
