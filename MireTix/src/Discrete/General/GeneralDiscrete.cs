/*
 * Catch-all site handler that accepts any HTML, reports no specific CMS type, and builds the
 * general importer, menu parser and HTML parser. Each factory gives its product a lambda that
 * returns this instance as the additional-URL provider. The menu parser also receives this
 * instance as its follow checker, so WantFollowUri here decides which links are followed.
 */
using System;
using MireTix.Discrete.Base;
using MireTix.Discrete.General.HtmlParser;
using MireTix.Discrete.General.Importer;
using MireTix.Discrete.General.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Parser.MenuLocalFiles;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.General
{
    internal class GeneralDiscrete : DiscreteBase
    {
        public GeneralDiscrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration)
        {
        }

        /// <summary>
        /// Returns true for any input, even an empty string, so this handler matches every page.
        /// </summary>
        public override bool IsSuitableForHtml(string htmlContent)
        {
            return true;
        }

        public override CmsType CmsType
        {
            get { return CmsType.Unknown; }
        }

        public override PageImporterBase CreateImporter(ImportedPage page)
        {
            return new GeneralPageImporter(() => this, page);
        }

        public override MenuParserBase CreateMenuParser()
        {
            return new GeneralMenuParser(() => this, ImportConfiguration, this);
        }

        /// <summary>
        /// No local-files menu parser exists for this type, so callers get null.
        /// </summary>
        public override MenuParserLocalFilesBase CreateMenuParserLocalFiles(HtmlImportConfiguration configuration)
        {
            return null;
        }

        public override HtmlParserBase CreateHtmlParser()
        {
            return new GeneralHtmlParser();
        }

        public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
        {
            return true;
        }
    }
}
