using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
	/// <summary>
	/// As IWeb pages are generally built only with div tags, it's quite hard to detect the main content node...
	/// </summary>
	/// <remarks>Derived from <see cref="GeneralContentNodeDetector"/>.</remarks>
	internal class IWebContentNodeDetector : GeneralContentNodeDetector
	{
		public IWebContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc)
		{
		}

		/// <inheritdoc />
		public override XmlNode Detect()
		{
			var node = Doc.SelectSingleNode(".//div[@id='content_area']/div[z:is-regex-match(@id, 'cc-m-\\d')]", XPathHelper.GetCommonFunctionsContext());
			if (node != null)
			{
				return RemoveNonContentStuff(node.ParentNode);
			}

			return base.Detect();
		}

		/// <inheritdoc />
		protected override XmlNode RemoveNonContentStuff(XmlNode node)
		{
			if (node != null)
			{
				XmlHelper.RemoveAll(node.SelectNodes(".//*[@id='footer']"));
				XmlHelper.RemoveAll(node.SelectNodes(".//div[z:contains-ci(@class,'share')]", XPathHelper.GetCommonFunctionsContext()));

				XmlHelper.RemoveAll(node.SelectNodes(".//div[z:contains-ci(@class,'carousel_help_text')]", XPathHelper.GetCommonFunctionsContext()));
			}

			return base.RemoveNonContentStuff(node);
		}
	}
}
