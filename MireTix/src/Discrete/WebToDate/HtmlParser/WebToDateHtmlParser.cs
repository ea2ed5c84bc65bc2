/*
 * Cleans up parsed pages by removing links whose href contains printable or plaintext, found
 * through one XPath union query.
 */
using System.Xml;
using MireTix.Helper.Xml;
using MireTix.Parser.Html;

namespace MireTix.Discrete.WebToDate.HtmlParser
{
    internal sealed class WebToDateHtmlParser : HtmlParserBase
    {
        protected override void DoCleanup(XmlDocument xml)
        {
            string[] xpaths = { "//a[contains(@href, 'printable')]", "//a[contains(@href, 'plaintext')]" };
            xml.SelectNodes(string.Join(" | ", xpaths)).RemoveAll();
        }
    }
}
