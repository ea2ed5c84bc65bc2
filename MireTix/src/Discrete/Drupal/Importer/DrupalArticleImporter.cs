/*
 * Drupal article importer that passes the provider factory and page to the general importer and
 * adds no behaviour of its own.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Drupal.Importer
{
    internal sealed class DrupalArticleImporter : GeneralArticleImporter
    {
        public DrupalArticleImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }
    }
}
