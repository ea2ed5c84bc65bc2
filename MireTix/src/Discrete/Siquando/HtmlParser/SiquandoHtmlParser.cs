/*
 * Removes Siquando print and plain-text links, meaning anchors whose href contains printable or
 * plaintext, during cleanup. This override makes no base call, so only these removals run here.
 */
using System.Xml;
using MireTix.Helper;
using MireTix.Helper.Xml;
using XmlHelper = MireTix.Helper.Xml.XmlHelper;
using MireTix.Parser.Html;

namespace MireTix.Discrete.Siquando.HtmlParser
{
	internal sealed class SiquandoHtmlParser : HtmlParserBase
	{
		protected override void DoCleanup(XmlDocument xml)
		{
			XmlHelper.RemoveAll(xml.SelectNodes("//a[contains(@href, 'printable')] | //a[contains(@href, 'plaintext')]"));
		}
	}
}
