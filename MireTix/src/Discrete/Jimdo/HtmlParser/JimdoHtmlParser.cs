/*
 * Strips Jimdo spacing wrappers and grid separators, matched by exact class value, from the parsed
 * page before the general cleanup runs.
 */
using System.Xml;
using MireTix.Discrete.General.HtmlParser;
using MireTix.Helper.Xml;

namespace MireTix.Discrete.Jimdo.HtmlParser
{
	internal sealed class JimdoHtmlParser : GeneralHtmlParser
	{
		protected override void DoCleanup(XmlDocument xml)
		{
			XmlHelper.RemoveAll(xml.SelectNodes("//div[@class='cc-m-spacing-wrapper'] | //div[@class='cc-m-hgrid-separator']"));

			base.DoCleanup(xml);
		}
	}
}
