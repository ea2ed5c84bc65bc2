/*
 * A Weebly HTML parser whose cleanup only runs the general parser's cleanup.
 */
using System.Xml;
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.Weebly.HtmlParser
{
    internal sealed class WeeblyHtmlParser : GeneralHtmlParser
    {
        protected override void DoCleanup(XmlDocument xml)
        {
            base.DoCleanup(xml);
        }
    }
}
