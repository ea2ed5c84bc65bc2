using System;
using ObriZo.ContentDetectionShared;
using MireTix.Discrete.Base;
using MireTix.Discrete.General;
using MireTix.Discrete.Weebly.HtmlParser;
using MireTix.Discrete.Weebly.Importer;
using MireTix.Discrete.Weebly.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Weebly
{
    internal sealed class WeeblyDiscrete : GeneralDiscrete
    {
        #region ctor
        public WeeblyDiscrete(HtmlImportConfiguration importConfiguration)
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
            return CmsTypeDetector.Detect(htmlContent) == CmsType.Weebly;
        }

        /// <summary>
        /// Gets the type of the CMS.
        /// </summary>
        /// <value>The type of the CMS.</value>
        public override CmsType CmsType
        {
            get { return CmsType.Weebly; }
        }

        /// <summary>
        /// Creates the importer.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <returns>PageImporterBase.</returns>
        public override PageImporterBase CreateImporter(ImportedPage page)
        {
            return new WeeblyPageImporter(() => this, page);
        }

        /// <summary>
        /// Creates the menu parser.
        /// </summary>
        /// <returns>MenuParserBase.</returns>
        public override MenuParserBase CreateMenuParser()
        {
            return new WeeblyMenuParser(() => this, ImportConfiguration, this);
        }

        /// <summary>
        /// Creates the HTML parser.
        /// </summary>
        /// <returns>HtmlParserBase.</returns>
        public override HtmlParserBase CreateHtmlParser()
        {
            return new WeeblyHtmlParser();
        }

        /// <summary>
        /// Wants the follow URI.
        /// </summary>
        /// <param name="absoluteUri">The absolute URI.</param>
        /// <param name="linkType">Type of the link.</param>
        /// <returns><c>true</c> if it wants to follow, <c>false</c> otherwise.</returns>
        public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
        {
            return true;
        }
        #endregion
    }
}
