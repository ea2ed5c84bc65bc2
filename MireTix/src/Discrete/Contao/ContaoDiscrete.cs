/*
 * Adds Contao-specific parts to the general import pipeline. It claims a page when CmsTypeDetector
 * classifies its HTML as CmsType.Contao, then creates the page importer, menu parser and HTML
 * parser for that type. The instance itself is passed through a lambda as the additional-URL
 * provider, and the menu parser also receives it as follow checker.
 */
using System;
using MireTix.Discrete.Contao.HtmlParser;
using MireTix.Discrete.Contao.Importer;
using MireTix.Discrete.Contao.MenuParser;
using MireTix.Discrete.General;
using MireTix.Discrete.General.HtmlParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.Contao
{
    internal sealed class ContaoDiscrete : GeneralDiscrete
    {
        public ContaoDiscrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration)
        {
        }

        public override bool IsSuitableForHtml(string htmlContent)
        {
            return CmsTypeDetector.Detect(htmlContent) == CmsType.Contao;
        }

        public override CmsType CmsType => ObriZo.ContentDetectionShared.CmsType.Contao;

        public override PageImporterBase CreateImporter(ImportedPage page)
        {
            return new ContaoPageImporter(() => this, page);
        }

        public override MenuParserBase CreateMenuParser()
        {
            return new ContaoMenuParser(() => this, ImportConfiguration, this);
        }

        public override MenuParserLocalFilesBase CreateMenuParserLocalFiles(HtmlImportConfiguration configuration)
        {
            // No local-files menu parser exists for this type, so callers receive null.
            return null;
        }

        public override HtmlParserBase CreateHtmlParser()
        {
            return new ContaoHtmlParser();
        }

        public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
        {
            // Every URI is accepted, whatever its link type.
            return true;
        }
    }
}
