using System;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using MireTix.Helper.Xml;

// ReSharper disable RedundantLambdaParameterType
namespace MireTix.Importer.Base
{
/// <summary>Special children related extensions for Xml import.</summary>
internal static class XmlArticleSpecialExtensions
{
	/// <summary>Unwinds nested returns child divs without deepness in divs.</summary>
	/// <param name="node">Node to unwind divs.</param>
	public static void UnwindNestedDivs(this XmlNode node)
	{
		// Remove divs within divs.
		Trace.TraceInformation("- BEFORE: ----------------------");
		Trace.TraceInformation(node == null ? string.Empty : node.OuterXml);
		Trace.TraceInformation("--------------------------------");

		XmlNode[] divsWithNoOtherSiblings = getAllDivsWithNoOtherSiblings(node);
		int changeCount = 0;
		doUnwindNestedDivs(node, ref changeCount, divsWithNoOtherSiblings);

		Trace.TraceInformation("- AFTER: -----------------------");
		Trace.TraceInformation(node == null ? string.Empty : node.OuterXml);
		Trace.TraceInformation("--------------------------------");
	}

	/// <summary>Gets all divs with no other siblings.</summary>
	/// <param name="node">Node to get all divs from with no other siblings.</param>
	/// <returns>Array of xml nodes.</returns>
	private static XmlNode[] getAllDivsWithNoOtherSiblings(XmlNode node)
	{
		if (node == null)
		{
			return new XmlNode[0];
		}

		System.Collections.Generic.List<XmlNode> result = new System.Collections.Generic.List<XmlNode>();
		if (node.IsName("div") && node.NextSibling == null && node.PreviousSibling == null)
		{
			result.Add(node);
		}

		foreach (XmlNode child in node.ChildNodes)
		{
			result.AddRange(getAllDivsWithNoOtherSiblings(child));
		}

		return result.ToArray();
	}

	/// <summary>Does the actual unwinding.</summary>
	/// <param name="node">Node to check.</param>
	/// <param name="changeCount">Amount of XML changes done.</param>
	/// <param name="divsWithNoOtherSiblings">Node array with all nodes that are divs and do not have other siblings.</param>
	private static void doUnwindNestedDivs(XmlNode node, ref int changeCount, XmlNode[] divsWithNoOtherSiblings)
	{
		// Not null?
		if (node != null)
		{
			XmlNode[] childNodes = node.ChildNodes.Cast<XmlNode>().ToArray();

			// ReSharper disable once PossibleNullReferenceException
			// Can only move up, if it is a div, a DIV with no other siblings and if all childs are on same "text" level.
			if (node.IsName("div") && divsWithNoOtherSiblings.Contains(node) && shouldMoveUp(childNodes))
			{
				if (childNodes.MoveOneLevelUp())
				{
					node.Remove();
					changeCount++;
				}
			}

			// Move child item "recursive" and not endless.
			foreach (XmlNode child in childNodes)
			{
				doUnwindNestedDivs(child, ref changeCount, divsWithNoOtherSiblings);
			}
		}
	}

	/// <summary>Returns true if contents shows only text (or equal levels of elements).</summary>
	/// <param name="childNodes">Childs to check.</param>
	/// <returns>True can can be moved up.</returns>
	private static bool shouldMoveUp(XmlNode[] childNodes)
	{
		return childNodes.AreType(XmlNodeType.Whitespace, XmlNodeType.Comment, XmlNodeType.Entity, XmlNodeType.Element);
	}

	/// <summary>Removes empty nodes including childs nodes.</summary>
	/// <param name="node">Node to start clean up.</param>
	public static void RemoveEmptyNodes(this XmlNode node)
	{
		doRemoveEmptyNodes(node);
	}

	/// <summary>Does the actual clean up.</summary>
	/// <param name="node">Node to clean up.</param>
	private static void doRemoveEmptyNodes(XmlNode node)
	{
		// Not null?
		if (node != null)
		{
			// Is empty?
			if (node.IsNodeEmptyIncludingChilds())
			{
				node.Remove();
			}
			else
			{
				// Check childs recursively.
				if (node.ChildNodes.Count > 0)
				{
					foreach (XmlNode child in node.ChildNodes.Cast<XmlNode>().ToArray())
					{
						doRemoveEmptyNodes(child);
					}
				}
			}
		}
	}
}
}
