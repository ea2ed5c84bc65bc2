/*
 * Turns a content node into articles. DoRawSplitting wraps all of the node's child nodes into one
 * XmlArticle, so the raw collection always holds exactly one article. Split then passes that
 * collection through DoCombineHeadlineAndContent. The constructor arguments go straight to the
 * base splitter.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
	/// <summary>
	/// Splits up nodes into articles.
	/// </summary>
	/// <remarks>Derived from <see cref="GeneralFlatArticleSplitter"/>.</remarks>
	internal sealed class IWebFlatArticleSplitter : GeneralFlatArticleSplitter
	{
		public IWebFlatArticleSplitter(ImportedPage page, XmlDocument doc) : base(page, doc)
		{
		}

		/// <inheritdoc />
		public override XmlArticleCollection Split(XmlNode contentNode)
		{
			return DoRawSplitting(contentNode).DoCombineHeadlineAndContent();
		}

		private static XmlArticleCollection DoRawSplitting(XmlNode contentNode)
		{
			var result = new XmlArticleCollection();

			result.Add(new XmlArticle(contentNode.ChildNodes));

			return result;
		}
	}
}
