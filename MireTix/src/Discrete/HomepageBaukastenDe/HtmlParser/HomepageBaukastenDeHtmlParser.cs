/*
 * HTML parser whose cleanup only delegates to GeneralHtmlParser; that method's body is empty, so
 * the document is left as parsed.
 */
using System.Xml;
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.HomepageBaukastenDe.HtmlParser
{
    internal sealed class HomepageBaukastenDeHtmlParser : GeneralHtmlParser
    {
        protected override void DoCleanup(XmlDocument xml)
        {
            base.DoCleanup(xml);
        }
    }
}
