/*
 * Ties together the Webnode importer, menu parser and HTML parser for pages that CmsTypeDetector
 * classifies as Webnode. The instance passes itself to the importer and menu parser as the
 * additional URL provider, and to the menu parser as the follow checker.
 */
using System;
using ObriZo.ContentDetectionShared;
using MireTix.Discrete.General;
using MireTix.Discrete.Webnode.HtmlParser;
using MireTix.Discrete.Webnode.Importer;
using MireTix.Discrete.Webnode.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;

namespace MireTix.Discrete.Webnode
{
    internal sealed class WebnodeDiscrete : GeneralDiscrete
    {
        public WebnodeDiscrete(HtmlImportConfiguration importConfiguration)
            : base(importConfiguration)
        {
        }

        public override bool IsSuitableForHtml(string htmlContent)
        {
            return CmsTypeDetector.Detect(htmlContent) == CmsType.Webnode;
        }

        public override CmsType CmsType => CmsType.Webnode;

        public override PageImporterBase CreateImporter(ImportedPage page)
        {
            return new WebnodePageImporter(() => this, page);
        }

        public override MenuParserBase CreateMenuParser()
        {
            return new WebnodeMenuParser(() => this, ImportConfiguration, this);
        }

        public override HtmlParserBase CreateHtmlParser()
        {
            return new WebnodeHtmlParser();
        }

        /// <summary>
        /// Follows every link, whatever its URI or link type.
        /// </summary>
        public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
        {
            return true;
        }
    }
}
