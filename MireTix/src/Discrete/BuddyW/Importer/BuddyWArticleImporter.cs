/*
 * Supplies the article importer for BuddyW pages; it behaves exactly like the general article
 * importer.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.BuddyW.Importer
{
	internal sealed class BuddyWArticleImporter : GeneralArticleImporter
	{
		public BuddyWArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
			: base(additionalUrlsProvider, page)
		{}
	}
}
