/*
 * HTML parser for this CMS. Its cleanup override only calls the general cleanup, so parsing
 * behaves like the general parser.
 */
using System.Xml;
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.Yola.HtmlParser
{
	internal sealed class YolaHtmlParser : GeneralHtmlParser
	{
		#region Overrides of GeneralHtmlParser

		protected override void DoCleanup(XmlDocument xml)
		{
			base.DoCleanup(xml);
		}

		#endregion Overrides of GeneralHtmlParser
	}
}
