/*
 * Finds the main content element of a Jimdo page and trims page chrome from it. The div with id
 * content_area is tried first; without it, detection falls back to the general detector. Footers
 * and share-button blocks are removed before the general removal step.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Results;

namespace MireTix.Discrete.Jimdo.Importer
{
	class JimdoContentNodeDetector : GeneralContentNodeDetector
	{
		public JimdoContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc)
		{
		}

		public override XmlNode Detect()
		{
			// common for Jimdo sites (at least the ones with "trunk" track version)
			var node = Doc.SelectSingleNode(".//div[@id='content_area']");
			if (node != null)
			{
				return RemoveNonContentStuff(node);
			}

			return base.Detect();
		}

		protected override XmlNode RemoveNonContentStuff(XmlNode node)
		{
			if (node != null)
			{
				XmlHelper.RemoveAll(node.SelectNodes(".//*[@id='footer']"));
				XmlHelper.RemoveAll(node.SelectNodes(".//div[z:contains-ci(@class,'sharebuttons')]", XPathHelper.GetCommonFunctionsContext()));
			}

			return base.RemoveNonContentStuff(node);
		}
	}
}
