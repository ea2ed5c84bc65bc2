using System;
using ObriZo.ContentDetectionShared;
using MireTix.Discrete.Base;
using MireTix.Discrete.WebToDate.HtmlParser;
using MireTix.Discrete.WebToDate.Importer;
using MireTix.Discrete.WebToDate.MenuParser;
using MireTix.Discrete.WebToDate.MenuParserLocalFiles;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Importer.Base;
using MireTix.Results;
using MireTix.Parser.MenuLocalFiles;

namespace MireTix.Discrete.WebToDate
{
    internal class WebToDateDiscrete : DiscreteBase
    {
        #region ctor
        public WebToDateDiscrete(HtmlImportConfiguration importConfiguration)
            : base(importConfiguration)
        {
        }
        #endregion

        #region Interface Implementations

        /// <summary>
        /// Determines whether HTML content is suitable.
        /// </summary>
        /// <param name="htmlContent">Content of the HTML.</param>
        /// <returns><c>true</c> if suitable, <c>false</c> otherwise.</returns>
        public override bool IsSuitableForHtml(string htmlContent)
        {
            return CmsTypeDetector.Detect(htmlContent) == CmsType.WebToDate;
        }

        /// <summary>
        /// Gets the type of the CMS.
        /// </summary>
        /// <value>The type of the CMS.</value>
        public override CmsType CmsType
        {
            get { return CmsType.WebToDate; }
        }

        /// <summary>
        /// Creates the importer.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <returns>PageImporterBase.</returns>
        public override PageImporterBase CreateImporter(ImportedPage page)
        {
            return new WebToDatePageImporter(() => this, page);
        }

        /// <summary>
        /// Creates the menu parser.
        /// </summary>
        /// <returns>MenuParserBase.</returns>
        public override MenuParserBase CreateMenuParser()
        {
            return new WebToDateMenuParser(() => this, ImportConfiguration, this);
        }

        /// <summary>
        /// Creates the menu parser for local files.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <returns>MenuParserLocalFilesBase.</returns>
        public override MenuParserLocalFilesBase CreateMenuParserLocalFiles(HtmlImportConfiguration configuration)
        {
            return new WebToDateMenuParserLocalFiles(this, ImportConfiguration);
        }

        /// <summary>
        /// Creates the HTML parser.
        /// </summary>
        /// <returns>HtmlParserBase.</returns>
        public override HtmlParserBase CreateHtmlParser()
        {
            return new WebToDateHtmlParser();
        }

        /// <summary>
        /// Wants the follow URI.
        /// </summary>
        /// <param name="absoluteUri">The absolute URI.</param>
        /// <param name="linkType">Type of the link.</param>
        /// <returns><c>true</c> if it wants to follow, <c>false</c> otherwise.</returns>
        public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
        {
            if (absoluteUri == null)
            {
                return true;
            }

            string border = absoluteUri.OriginalString.ToLowerInvariant();
            if (border.Contains("/plaintext/") || border.Contains("/printable/"))
            {
                return false;

            }
            return true;
        }
        #endregion
    }
}
