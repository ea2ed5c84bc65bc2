/*
 * Locates a page's content node by its content-wrap class and removes the footer wrap inside it.
 * Otherwise the general detector's search is used.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xml;
using MireTix.Results;

namespace MireTix.Discrete.Yola.Importer
{
	internal class YolaContentNodeDetector : GeneralContentNodeDetector
	{
		public YolaContentNodeDetector(ImportedPage page, XmlDocument doc)
			: base(page, doc)
		{
		}

		#region Overrides of ContentNodeDetectorBase

		public override XmlNode Detect()
		{
			// The class attribute must equal 'yola_content_wrap' exactly, so an extra class token
			// prevents a match.
			XmlNode ybody2 =
				Doc.SelectSingleNode(".//*[@class='yola_content_wrap']");
			if (ybody2 != null)
			{
				return RemoveNonContentStuff(ybody2);
			}

			return base.Detect();
		}

		protected override XmlNode RemoveNonContentStuff(XmlNode node)
		{
			if (node != null)
			{
				// Footer removal runs before the base cleanup, and only on exact class matches.
				XmlHelper.RemoveAll(node.SelectNodes(".//*[@class='yola_footer_wrap']"));
			}

			return base.RemoveNonContentStuff(node);
		}

		#endregion Overrides of ContentNodeDetectorBase
	}
}
