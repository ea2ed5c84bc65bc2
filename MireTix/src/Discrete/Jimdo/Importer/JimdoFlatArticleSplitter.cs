/*
 * Splits Jimdo content into articles by its module divs. Every descendant div whose id matches the
 * regex cc-m-\d and has child nodes becomes one article holding those children, and headlines are
 * then joined with the content that follows them. With no such div the result is empty, which the
 * page importer treats as the cue to fall back.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xslt;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Jimdo.Importer
{
	internal sealed class JimdoFlatArticleSplitter : GeneralFlatArticleSplitter
	{
		public JimdoFlatArticleSplitter(ImportedPage page, XmlDocument doc) : base(page, doc)
		{
		}

		/// <inheritdoc />
		public override XmlArticleCollection Split(XmlNode contentNode)
		{
			return doRawSplitting(contentNode).DoCombineHeadlineAndContent();
		}

		private static XmlArticleCollection doRawSplitting(XmlNode contentNode)
		{
			var result = new XmlArticleCollection();

			var contentParts = contentNode.SelectNodes(".//div[z:is-regex-match(@id, 'cc-m-\\d')]", XPathHelper.GetCommonFunctionsContext());
			if (contentParts != null)
			{
				foreach (XmlNode part in contentParts)
				{
					if (part.ChildNodes.Count > 0)
					{
						result.Add(new XmlArticle(part.ChildNodes));
					}
				}
			}

			return result;
		}
	}
}
