/*
 * Jimdo article importer that passes the URL provider and page to the general article importer
 * unchanged.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Jimdo.Importer
{
	internal sealed class JimdoArticleImporter : GeneralArticleImporter
	{
		public JimdoArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
		{
		}
	}
}
