using System.Linq;
using System.Xml;
using MireTix.Helper.Xml;
using MireTix.Results;

namespace MireTix.Importer.Base
{
/// <summary>Provides save support for detection a content node.</summary>
internal abstract class ContentNodeDetectorBase
{
	protected XmlDocument Doc { get; }

	protected ImportedPage Page { get; }

	protected ContentNodeDetectorBase(ImportedPage page, XmlDocument doc)
	{
		Page = page;
		Doc = doc;
	}

	/// <summary>Detects the content XML node based on an algorithm.</summary>
	/// <returns>The content node if found or null.</returns>
	public virtual XmlNode Detect()
	{
		XmlNode node = detectContentNodeInBlockElement();
		if (node == null)
		{
			node = Doc.SelectSingleNode("//body");
			return RemoveNonContentStuff(node);
		}

		return RemoveNonContentStuff(node);
	}

	/// <summary>Removes non content stuff within a node.</summary>
	/// <remarks>Can be abstract or overriden.</remarks>
	/// <param name="node">Node to remove non content stuff within.</param>
	/// <returns>Code after non content stuff removing.</returns>
	protected virtual XmlNode RemoveNonContentStuff(XmlNode node)
	{
		if (node == null)
		{
			return null;
		}

		return node;
	}

	/// <summary>Detect the content node within a block element (div, td, etc.).</summary>
	/// <returns>Detected node or null.</returns>
	private XmlNode detectContentNodeInBlockElement()
	{
		XmlNode result = Doc.SelectSingleNode(".//h2 | .//h3 | .//h4 | .//h5 | .//h6"); // result != a element, because H1 is mostly the top header
		if (result == null)
		{
			result = Doc.SelectSingleNode(".//h1");
			if (result == null)
			{
				return null;
			}
		}

		// Until we have a block element.
		XmlNode blockNode = result.ParentNode;
		while (blockNode != null && !blockNode.IsBlockElement())
		{
			blockNode = blockNode.ParentNode;
		}

		if (blockNode == null || !blockNode.IsBlockElement())
		{
			return null;
		}

		// Check for table. Case: HTML pages with table layout. 
		// This is a special case, we will change it to a div!!!
		if (blockNode.IsName("table"))
		{
			XmlElement div = Doc.CreateElement("div");

			XmlNodeList tr = blockNode.SelectNodes(".//th | .//td");
			if (tr != null && tr.Count > 0)
			{
				// Get child childs to remove them from data table.
				System.Collections.Generic.List<XmlNode> allChildChilds = new System.Collections.Generic.List<XmlNode>();
				System.Collections.Generic.List<XmlNode> allTdChilds = new System.Collections.Generic.List<XmlNode>();

				foreach (XmlNode td in tr)
				{
					// ReSharper disable once AssignNullToNotNullAttribute
					// ReSharper disable once AccessToModifiedClosure
					allChildChilds.AddRange(td.ChildNodes.Cast<XmlNode>());
					allTdChilds.Add(td);
				}

				// Remove childs.
				foreach (XmlNode childChild in allChildChilds)
				{
					// ReSharper disable once PossibleNullReferenceException
					childChild.ParentNode?.RemoveChild(childChild);

					// When table cell childs have empty nodes, we would get
					// several empty nodes. Skip them instead.
					if (!childChild.IsNodeEmptyIncludingChilds())
					{
						div.AppendChild(childChild);
					}
				}

				// Remove table cells. 
				// ReSharper disable once PossibleNullReferenceException
				foreach (XmlNode tdChild in allTdChilds)
				{
					tdChild.ParentNode?.RemoveChild(tdChild);
				}
			}

			// Result is a block node, but we want a div.
			blockNode = div;
		}

		return blockNode;
	}
}
}
