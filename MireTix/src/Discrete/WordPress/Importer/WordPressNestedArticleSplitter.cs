/*
 * Gathers WordPress post elements as nested articles: first by id matching the regex post-[0-9]+,
 * then by a class containing the word post, then from the general splitter. A null content node
 * yields an empty collection.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Results;
using MireTix.Helper.Xslt;

namespace MireTix.Discrete.WordPress.Importer
{
    internal sealed class WordPressNestedArticleSplitter : GeneralNestedArticleSplitter
    {
        public WordPressNestedArticleSplitter (ImportedPage page, XmlDocument doc)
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
                // The regex is unanchored, so ids such as 'post-12' and 'xpost-3a' both match.
                CheckAddNodeChilds(contentNodes, contentNode.SelectNodes(".//*[z:is-regex-match(@id, 'post-[0-9]+')]", XPathHelper.GetCommonFunctionsContext()));
                // The word boundaries accept a class of 'post type-post' but reject 'postbox';
                // since a hyphen is a boundary, 'post-1' matches too.
                CheckAddNodeChilds(contentNodes, contentNode.SelectNodes(@".//*[z:is-regex-match(@class, '\bpost\b')]", XPathHelper.GetCommonFunctionsContext()));
                contentNodes.AddRange(base.Split(contentNode));
            }
            return contentNodes;
        }
    }
}
