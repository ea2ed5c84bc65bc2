using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MireTix.Helper.Xml;

// ReSharper disable ConvertPropertyToExpressionBody -- Easier debugging.

namespace MireTix.Importer.Base
{
/// <summary>Convenience object containing multiple articles.</summary>
[System.Diagnostics.DebuggerDisplay("{Count} articles.")]
internal sealed class XmlArticleCollection : List<XmlArticle>
{
	/// <summary>Constructor.</summary>
	public XmlArticleCollection()
	{
	}

	/// <summary>Constructor adding a IEnumaerable &lt;XmlArticle&gt; collection.</summary>
	public XmlArticleCollection(IEnumerable<XmlArticle> collection)
	{
		if(collection!= null)
		{
			AddRange(collection);
	}
}

	/// <summary>Returns all xml nodes in one.</summary>
	/// <param name="addComments">If true, additional comments are inserted as wrapper.</param>
	/// <returns>Wrapper node containing all article nodes or null.</returns>
	public XmlNode GetAsOne(bool addComments = true)
	{
		if (Count <= 0 || this[0].ArticleNodes.Count <= 0)
		{
			return null;
		}

		// Create a wrapper.
		// ReSharper disable once PossibleNullReferenceException
		XmlDocument doc = this[0].ArticleNodes[0].OwnerDocument;
		if(doc == null)
		{
			return null;
		}
		XmlElement zp = doc.CreateElement("zp");

		foreach (XmlArticle article in this)
		{
			if (addComments)
			{
				XmlComment commentStart = doc.CreateComment("*** ARTICLE START ***");
				zp.AppendChild(commentStart);
			}

			foreach (XmlNode node in article.ArticleNodes)
			{
				// Remove node from parent.
				if(node.ParentNode != null)
				node.ParentNode.RemoveChild(node);

				if (addComments)
				{
					XmlComment commentStart = doc.CreateComment("*** NODE START ***");
					zp.AppendChild(commentStart);
				}

				// Add to wrapper.
				zp.AppendChild(node);

				if (addComments)
				{
					XmlComment commentEnd = doc.CreateComment("*** NODE END ***");
					zp.AppendChild(commentEnd);
				}
			}

			if (addComments)
			{
				XmlComment commentEnd = doc.CreateComment("*** ARTICLE END ***");
				zp.AppendChild(commentEnd);
			}
		}

		return zp;
	}
}
}
