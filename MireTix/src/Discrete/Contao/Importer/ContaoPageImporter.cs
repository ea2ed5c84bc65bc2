/*
 * Page importer for Contao pages. It keeps the general article-splitting flow but uses the Contao
 * article importer and the id-main content node detector.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Contao.Importer
{
    internal sealed class ContaoPageImporter : GeneralPageImporter
    {
        public ContaoPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }

        protected override ArticleImporterBase GetArticleImporter()
        {
            return new ContaoArticleImporter(AdditionalUrlsProvider, Page);
        }

        protected override ContentNodeDetectorBase GetContentNodeDetector()
        {
            // Doc is this importer's document, so the detector searches the same tree that the
            // splitters read later.
            return new ContaoContentNodeDetector(Page, Doc);
        }
    }
}
