/*
 * Cleans parsed BuddyW HTML exactly as the general parser does, since DoCleanup only forwards to
 * it.
 */
using System.Xml;
using System.Xml.XPath;
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.BuddyW.HtmlParser
{
	internal sealed class BuddyWHtmlParser : GeneralHtmlParser
	{
		protected override void DoCleanup(XmlDocument xml)
		{
			base.DoCleanup(xml);
		}
	}
}
