/*
 * Locates Joomla page content. The first element with id maincolumn_middle or maininner, or whose
 * class is exactly item-page, goes through the base removal step; otherwise base detection
 * decides.
 */
using System.Xml;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Joomla.Importer
{
	class JoomlaContentNodeDetector : ContentNodeDetectorBase
	{
		public JoomlaContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc)
		{
		}

		public override XmlNode Detect()
		{
			// common for OS FrameWork based sites (at least Joomla 1.x)
			var node = Doc.SelectSingleNode("//*[@id='maincolumn_middle' or @id='maininner' or @class='item-page']");
			if (node != null)
			{
				return RemoveNonContentStuff(node);
			}

			return base.Detect();
		}

		protected override XmlNode RemoveNonContentStuff(XmlNode node)
		{
			return base.RemoveNonContentStuff(node);
		}
	}
}
