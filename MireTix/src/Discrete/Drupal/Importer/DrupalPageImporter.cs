/*
 * Page importer for Drupal pages. It uses the Drupal article importer and keeps the general
 * content node detector and splitting flow inherited from GeneralPageImporter.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Drupal.Importer
{
    internal sealed class DrupalPageImporter : GeneralPageImporter
    {
        public DrupalPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }

        protected override ArticleImporterBase GetArticleImporter()
        {
            return new DrupalArticleImporter(AdditionalUrlsProvider, Page);
        }
    }
}
