using System;
using System.Xml;
using MireTix.Helper;

namespace MireTix.Helper
{
	public class XmlHelper
	{
		/// <summary>
		/// Used to check if either one of the two nodes are parents or children of each other.
		/// This check is done recursive (deep) as long as the two reference nodes are inside the same xml document.
		/// </summary>
		/// <param name="reference">Reference node to start the check with</param>
		/// <param name="check">Node to check for parent or child relation.</param>
		/// <returns>True when the check node is either a deep child or a deep parent of the reference node.</returns>
		public static bool HasParentOrChildRelation(XmlNode reference, XmlNode check)
		{
			var isParentNode = IsParentNodeDeep(reference, check);
			var isChildNode = IsChildNodeDeep(reference, check);

			return isParentNode || isChildNode;
		}

		/// <summary>
		/// Used to recursively (deep) check if the check node is a parent node of the reference node as long
		/// as the two reference nodes are inside the same xml document
		/// </summary>
		/// <param name="reference">Reference node to start the check with</param>
		/// <param name="check">Node to check for parent node relation</param>
		/// <returns>True when the check node is a deep parent of the reference node.</returns>
		public static bool IsParentNodeDeep(XmlNode reference, XmlNode check)
		{
			if (reference == check) return true;

			return reference.ParentNode != null &&
				   reference.NodeType == XmlNodeType.Element &&
				   IsParentNodeDeep(reference.ParentNode, check);
		}

		/// <summary>
		/// Used to recursively (deep) check if the check node is a child node of the reference node as long
		/// as the two reference nodes are inside the same xml document
		/// </summary>
		/// <param name="reference">Reference node to start the check with</param>
		/// <param name="check">Node to check for child node relation</param>
		/// <returns>True when the check node is a deep child of the reference node.</returns>
		public static bool IsChildNodeDeep(XmlNode reference, XmlNode check)
		{
			if (reference == check) return false;

			if (reference.HasChildNodes)
			{
				foreach (XmlNode child in reference.ChildNodes)
				{
					if (child == check) return true;
					if (child.NodeType == XmlNodeType.Element)
					{
						if (IsChildNodeDeep(child, check)) return true;
					}
				}
			}

			return false;
		}

		public static string SafeGetInnerXml(XmlNode node)
		{
			try
			{
				return node.InnerXml;
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}
	}
}
