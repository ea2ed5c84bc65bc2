/*
 * Nested article splitter for this CMS that guards against a missing content node before using the
 * general splitting.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Yola.Importer
{
	internal sealed class YolaNestedArticleSplitter : GeneralNestedArticleSplitter
	{
		public YolaNestedArticleSplitter(ImportedPage page, XmlDocument doc)
			: base(page, doc)
		{
		}

		#region Overrides of NestedArticleSplitterBase

		public override XmlArticleCollection Split(XmlNode contentNode)
		{
			XmlArticleCollection xmlArticleCollection = new XmlArticleCollection();
			// A null content node yields an empty collection without calling the base splitter.
			// Otherwise the base results are copied into a new collection.
			if (contentNode != null)
			{
				xmlArticleCollection.AddRange(base.Split(contentNode));
			}

			return xmlArticleCollection;
		}

		#endregion Overrides of NestedArticleSplitterBase
	}
}
