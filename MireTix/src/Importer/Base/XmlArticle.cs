namespace MireTix.Importer.Base
{
	#region ========== Using ==========

	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Xml;

	#endregion

	/// <summary>
	/// Represents a chapter with its headline and content.
	/// </summary>
	[DebuggerDisplay("{" + nameof(ArticleNodes) + ".Count} nodes. XML: {" + nameof(GetAsOne) + "().OuterXml}")]
	internal sealed class XmlArticle
	{
		#region: Constructors :

		/// <summary>
		/// Constructor.
		/// </summary>
		public XmlArticle(
			params XmlNode[] nodes)
		{
			ArticleNodes = new List<XmlNode>(nodes);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public XmlArticle(
			XmlNodeList nodes)
		{
			ArticleNodes = new List<XmlNode>(nodes.Cast<XmlNode>().ToArray());
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public XmlArticle(
			IEnumerable<XmlNode> nodes)
		{
			ArticleNodes = nodes == null ? new List<XmlNode>() : new List<XmlNode>(nodes);
		}

		#endregion

		#region: Public Member Methods :

		/// <summary>
		/// Gets a XmlNode of the ArticleNode or if there are multiple ArticleNodes a new XmlNode that contains all the ArticleNodes.
		/// </summary>
		public XmlNode GetAsOne()
		{
			if (ArticleNodes.Count <= 0)
			{
				return null;
			}

			var doc = ArticleNodes[0].OwnerDocument;
			if (doc == null)
			{
				return null;
			}

			var element = doc.CreateElement("zp");

			foreach (var xmlNode in ArticleNodes)
			{
				// remove from old node
				// MUST BE REMOVED; otherwhise empty nodes "garbage" remains. because node can only be attached to one parent.
				xmlNode.ParentNode?.RemoveChild(xmlNode);

				// attach to new node
				element.AppendChild(xmlNode);
			}

			return element;
		}

		#endregion

		#region: Public Properties :

		public List<XmlNode> ArticleNodes { get; private set; }

		#endregion
	}
}
