/*
 * HTML parser whose DoCleanup override does nothing and does not call the HtmlParserBase version.
 */
using System.Xml;
using MireTix.Parser.Html;

namespace MireTix.Discrete.General.HtmlParser
{
    internal class GeneralHtmlParser : HtmlParserBase
    {
        protected override void DoCleanup(XmlDocument xml)
        {
        }
    }
}
