/*
 * Adds Drupal-specific parts to the general import pipeline. It claims a page when CmsTypeDetector
 * classifies its HTML as CmsType.Drupal, then creates the page importer, menu parser and HTML
 * parser for that type. The instance itself serves as the additional-URL provider through a
 * lambda, and as the menu parser's follow checker.
 */
using System;
using MireTix.Discrete.Drupal.Importer;
using MireTix.Discrete.Drupal.MenuParser;
using MireTix.Discrete.General;
using MireTix.Discrete.Drupal.HtmlParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.Drupal
{
    internal sealed class DrupalDiscrete : GeneralDiscrete
    {
        public DrupalDiscrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration)
        {
        }

        public override bool IsSuitableForHtml(string htmlContent)
        {
            return CmsTypeDetector.Detect(htmlContent) == CmsType.Drupal;
        }

        public override CmsType CmsType => ObriZo.ContentDetectionShared.CmsType.Drupal;

        public override PageImporterBase CreateImporter(ImportedPage page)
        {
            return new DrupalPageImporter(() => this, page);
        }

        public override MenuParserBase CreateMenuParser()
        {
            return new DrupalMenuParser(() => this, ImportConfiguration, this);
        }

        public override MenuParserLocalFilesBase CreateMenuParserLocalFiles(HtmlImportConfiguration configuration)
        {
            // No local-files menu parser exists for this type, so callers receive null.
            return null;
        }

        public override HtmlParserBase CreateHtmlParser()
        {
            return new DrupalHtmlParser();
        }

        public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
        {
            // Every URI is accepted, whatever its link type.
            return true;
        }
    }
}
