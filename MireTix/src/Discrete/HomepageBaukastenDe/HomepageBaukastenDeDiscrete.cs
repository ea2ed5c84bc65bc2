/*
 * Handler for pages that CmsTypeDetector.Detect classifies as HomepageBaukastenDe; it builds the
 * matching importer, menu parser and HTML parser, passing this instance as provider and, for
 * menus, as follow checker. Anything it does not override, including the null local-files menu
 * parser, comes from GeneralDiscrete.
 */
using System;
using MireTix.Discrete.Base;
using MireTix.Discrete.General;
using MireTix.Discrete.HomepageBaukastenDe.HtmlParser;
using MireTix.Discrete.HomepageBaukastenDe.Importer;
using MireTix.Discrete.HomepageBaukastenDe.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.HomepageBaukastenDe
{
    internal sealed class HomepageBaukastenDeDiscrete : GeneralDiscrete
    {
        public HomepageBaukastenDeDiscrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration)
        {
        }

        /// <summary>
        /// Unlike the general handler, which accepts everything, this returns true only for that
        /// one detected type.
        /// </summary>
        public override bool IsSuitableForHtml(string htmlContent)
        {
            return CmsTypeDetector.Detect(htmlContent) == CmsType.HomepageBaukastenDe;
        }

        public override CmsType CmsType
        {
            get { return CmsType.HomepageBaukastenDe; }
        }

        public override PageImporterBase CreateImporter(ImportedPage page)
        {
            return new HomepageBaukastenDePageImporter(() => this, page);
        }

        public override MenuParserBase CreateMenuParser()
        {
            return new HomepageBaukastenDeMenuParser(() => this, ImportConfiguration, this);
        }

        public override HtmlParserBase CreateHtmlParser()
        {
            return new HomepageBaukastenDeHtmlParser();
        }

        /// <summary>
        /// Every URI is followed whatever its link type.
        /// </summary>
        public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
        {
            return true;
        }
    }
}
