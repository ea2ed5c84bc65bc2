/*
 * Collects Weebly articles in a fixed order: elements with class exactly wsite-menu-default, then
 * class banner, both handed to CheckAddNodeChilds, then the general nested splitter's results. A
 * null content node gives an empty collection.
 */
using System.Xml;
using MireTix.Importer.Base;
using MireTix.Helper.Xslt;
using MireTix.Results;
using MireTix.Discrete.General.Importer;

namespace MireTix.Discrete.Weebly.Importer
{
    internal sealed class WeeblyNestedArticleSplitter : GeneralNestedArticleSplitter
    {
        public WeeblyNestedArticleSplitter(ImportedPage page, XmlDocument doc)
            : base(page, doc)
        {
        }

        /// <summary>
        /// Splits the specified content node.
        /// </summary>
        /// <param name="contentNode">The content node.</param>
        /// <returns>XmlArticleCollection.</returns>
        public override XmlArticleCollection Split(XmlNode contentNode)
        {
            var contentNodes = new XmlArticleCollection();
            if (contentNode != null)
            {
                CheckAddNodeChilds(contentNodes, contentNode.SelectNodes(".//*[@class='wsite-menu-default']", XPathHelper.GetCommonFunctionsContext()));
                CheckAddNodeChilds(contentNodes, contentNode.SelectNodes(".//*[@class='banner']", XPathHelper.GetCommonFunctionsContext()));
                // Base results are appended last, so the menu and banner articles come first.
                contentNodes.AddRange(base.Split(contentNode));
            }
            return contentNodes;
        }
    }
}
