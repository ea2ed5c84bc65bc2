/*
 * Finds a page's content node directly on the base detector, not the general one. It takes the
 * first element marked as content and drops sidebar descendants; otherwise the base detector
 * decides.
 */
using System.Xml;
using MireTix.Helper.Xml;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.WordPress.Importer
{
	internal class WordPressContentNodeDetector : ContentNodeDetectorBase
	{
		public WordPressContentNodeDetector(ImportedPage page, XmlDocument doc)
			: base(page, doc)
		{
		}

		#region Overrides of ContentNodeDetectorBase

		public override XmlNode Detect()
		{
			// The id or class must equal the value exactly, so class 'content main' does not
			// match.
			XmlNode ybody2 = Doc.SelectSingleNode("//*[@id='content' or @id='wrapper_main' or @class='content']");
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
				// Only elements whose whole class attribute is exactly 'sidebar' are removed.
				XmlHelper.RemoveAll(node.SelectNodes(".//*[@class='sidebar']"));
			}

			return base.RemoveNonContentStuff(node);
		}

		#endregion Overrides of ContentNodeDetectorBase
	}
}
