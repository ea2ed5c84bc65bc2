/*
 * Ghost version of the general handler: it claims a page only when CmsTypeDetector.Detect reports
 * Ghost, and it supplies the Ghost importer, menu parser and HTML parser, each given this instance
 * as provider or follow checker. Members it does not override, such as CreateMenuParserLocalFiles,
 * come from GeneralDiscrete.
 */
using System;
using MireTix.Discrete.Base;
using MireTix.Discrete.General;
using MireTix.Discrete.Ghost.HtmlParser;
using MireTix.Discrete.Ghost.Importer;
using MireTix.Discrete.Ghost.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.Ghost
{
    internal sealed class GhostDiscrete : GeneralDiscrete
    {
        public GhostDiscrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration)
        {
        }

        /// <summary>
        /// The whole HTML string is passed to the detector on each call, and no result is kept
        /// here.
        /// </summary>
        public override bool IsSuitableForHtml(string htmlContent)
        {
            return CmsTypeDetector.Detect(htmlContent) == CmsType.Ghost;
        }

        public override CmsType CmsType
        {
            get { return CmsType.Ghost; }
        }

        public override PageImporterBase CreateImporter(ImportedPage page)
        {
            return new GhostPageImporter(() => this, page);
        }

        public override MenuParserBase CreateMenuParser()
        {
            return new GhostMenuParser(() => this, ImportConfiguration, this);
        }

        public override HtmlParserBase CreateHtmlParser()
        {
            return new GhostHtmlParser();
        }

        /// <summary>
        /// Follows every URI whatever its link type, just as the general handler does.
        /// </summary>
        public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
        {
            return true;
        }
    }
}
