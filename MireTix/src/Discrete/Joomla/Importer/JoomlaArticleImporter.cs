/*
 * Joomla article importer that forwards the URL provider and page to the general article importer
 * unchanged.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Joomla.Importer
{
	internal sealed class JoomlaArticleImporter : GeneralArticleImporter
	{
		public JoomlaArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
		{
		}
	}
}
