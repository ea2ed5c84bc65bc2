/*
 * Cleanup defers to GeneralHtmlParser, whose empty body leaves the parsed document unchanged.
 */
using System.Xml;
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.IWeb.HtmlParser
{
    internal sealed class IWebHtmlParser : GeneralHtmlParser
    {
        protected override void DoCleanup(XmlDocument xml)
        {
            base.DoCleanup(xml);
        }
    }
}
