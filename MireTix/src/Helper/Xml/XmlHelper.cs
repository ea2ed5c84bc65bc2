/*
 * Extension methods over System.Xml nodes that test names, types, attributes and emptiness, and
 * that detach, unwrap or move nodes in an HTML-derived document. Name checks (IsName,
 * IsBlockElement and the XPath-based removals) ignore case, while the attribute helpers compare
 * names and values exactly. IsNodeEmpty judges a single node, and IsNodeEmptyIncludingChilds
 * builds on it by recursing through children until it reaches content-bearing tags. Every method
 * that changes the tree first copies the nodes to an array, because detaching or moving nodes
 * changes live XmlNodeLists while they are being read. Most members accept null and return false,
 * empty or nothing instead of throwing.
 */
namespace MireTix.Helper.Xml
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;

    using MireTix.Helper.Xslt;

    public static class XmlHelper
    {
        #region Methoden



        /// <summary>
        /// The remove all.
        /// </summary>
        /// <param name="nodes">
        /// The nodes.
        /// </param>
        public static void RemoveAll(this XmlNodeList nodes)
        {
            if (nodes != null)
            {
                // The list is copied to an array before delegating, since a list from SelectNodes
                // or ChildNodes can change as its nodes are detached.
                RemoveAll(nodes.Cast<XmlNode>().ToArray());
            }
        }

        /// <summary>
        /// The remove all.
        /// </summary>
        /// <param name="nodes">
        /// The nodes.
        /// </param>
        public static void RemoveAll(this IEnumerable<XmlNode> nodes)
        {
            if (nodes != null)
            {
                // The sequence is materialised once so that a lazy query over the tree is not
                // re-evaluated while nodes are being removed.
                XmlNode[] nodesArray = nodes.ToArray();
                foreach (XmlNode node in nodesArray)
                {
                    // Nodes that are already detached, and the document itself, have no parent and
                    // are skipped without error.
                    node.ParentNode?.RemoveChild(node);
                }
            }
        }

        /// <summary>
        /// True for null, for Whitespace nodes and for Text nodes whose text trims to nothing, such
        /// as "  \n". Elements, comments and SignificantWhitespace nodes are never empty by this
        /// test, however little they contain.
        /// </summary>
        public static bool IsNodeEmpty(this XmlNode node)
        {
            return node == null
                || node.NodeType == XmlNodeType.Whitespace
                || (
                    node.NodeType == XmlNodeType.Text
                    && (string.IsNullOrEmpty(node.InnerText) || !(node.InnerText.Trim().Length > 0))
                    );
        }

        /// <summary>
        /// A node is empty if IsNodeEmpty says so and non-empty if it is text or a self-content
        /// tag. Otherwise it is empty only when every child is empty by the same rule. For
        /// &lt;p&gt; &lt;span&gt; &lt;/span&gt;&lt;/p&gt; the span's whitespace child is empty, so
        /// span and p are both empty. &lt;p&gt;&lt;br/&gt;&lt;/p&gt; is not empty, because br
        /// counts as content. An element with no children, such as &lt;span/&gt;, counts as empty.
        /// </summary>
        public static bool IsNodeEmptyIncludingChilds(this XmlNode node)
        {
            if (node.IsNodeEmpty())
            {
                return true;
            }
            if (isSelfContentNode(node))
            {
                return false;
            }
            if (node.ChildNodes.Count > 0)
            {
                return node.ChildNodes.Cast<XmlNode>().All(IsNodeEmptyIncludingChilds);
            }
            return true;
        }

        /// <summary>
        /// A Text node that reaches this check has non-blank text, because IsNodeEmpty has already
        /// caught blank ones. The listed tags count as content even when they have no children, and
        /// their names are compared ignoring case.
        /// </summary>
        private static bool isSelfContentNode(XmlNode node)
        {
            return
                node.IsType(XmlNodeType.Text, XmlNodeType.SignificantWhitespace)
                || node.IsName("br", "hr", "img", "video", "iframe", "object", "embed", "area", "param", "input");
        }

        /// <summary>
        /// Returns the nearest ancestor for which IsBlockElement holds, never the node itself even
        /// if it is a block. For a b inside
        /// &lt;div&gt;&lt;span&gt;&lt;b/&gt;&lt;/span&gt;&lt;/div&gt; it returns the div. Returns
        /// null when no ancestor qualifies, because the walk ends at the document, whose parent is
        /// null.
        /// </summary>
        public static XmlNode GetBlockParentNode(this XmlNode node)
        {
            if (node == null)
            {
                return null;
            }
            do
            {
                node = node.ParentNode;
                if (node == null)
                {
                    return null;
                }
            }
            while (!node.IsBlockElement());
            return node;
        }

        /// <summary>
        /// Returns "" for null or childless nodes, so a text node or an empty element yields "". If
        /// serialising the children throws XmlException, it falls back to their concatenated text.
        /// </summary>
        public static string SafeGetInnerXml(this XmlNode node)
        {
            if (node != null
                && node.ChildNodes.Count > 0)
            {
                try
                {
                    return node.InnerXml;
                }
                catch (XmlException)
                {
                    return node.InnerText;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the same child-count guard as SafeGetInnerXml, so a childless element such as
        /// &lt;br/&gt; yields "" rather than its markup. On XmlException it falls back to the inner
        /// XML, which in turn can fall back to text.
        /// </summary>
        public static string SafeGetOuterXml(this XmlNode node)
        {
            if (node != null
                && node.ChildNodes.Count > 0)
            {
                try
                {
                    return node.OuterXml;
                }
                catch (XmlException)
                {
                    return node.SafeGetInnerXml();
                }
            }
            return string.Empty;
        }

        public static bool HasAttribute(this XmlNode node, string attributeName)
        {
            // Attribute lookup by name is exact and case-sensitive. Nodes without an attribute
            // collection, such as text nodes, return false.
            return node?.Attributes?[attributeName] != null;
        }

        public static bool HasNameAndAttribute(this XmlNode node, string nodeName, string attributeName)
        {
            // Unlike IsName, the node name here must match exactly, including case.
            return node?.Name == nodeName && node?.Attributes?[attributeName] != null;
        }

        public static bool HasAttributeWithValue(this XmlNode node, string attributeName, string attributeValue)
        {
            // The value is compared with the attribute's InnerText by exact ordinal string
            // equality.
            return node?.Attributes?[attributeName] != null
                   && node.Attributes[attributeName].InnerText == attributeValue;
        }

        public static bool HasAttributeWithValue(this XmlNode rootNode, string nodeName, string attributeName, string attributeValue)
        {
            // Combines an exact, case-sensitive node-name check with the attribute-value test
            // above.
            return rootNode != null
                   && rootNode.Name == nodeName
                   && rootNode.HasAttributeWithValue(attributeName, attributeValue);
        }

        public static void RemoveAttribute(this XmlNode node, string attributeName)
        {
            // Does nothing when the node or the attribute is absent, so it can be called
            // unconditionally.
            if (node?.Attributes?[attributeName] != null)
            {
                node.Attributes.Remove(node.Attributes[attributeName]);
            }
        }

        public static void Remove(this XmlNode node)
        {
            // Null and detached nodes are ignored rather than raising an error.
            XmlNode parent = node?.ParentNode;
            parent?.RemoveChild(node);
        }

        public static bool IsBlockElement(this XmlNode node)
        {
            if (String.IsNullOrEmpty(node?.Name))
            {
                return false;
            }
            // The name is lower-cased with the invariant culture so that BLOCKQUOTE and blockquote
            // both match the fixed tag list. Null or unnamed nodes are not blocks.
            string nodeNameLower = node.Name.ToLowerInvariant();
            return new[]
            {
                "address", "blockquote", "center", "del", "dir", "div", "dl", "fieldset", "form", "h1-6", "h1", "h2",
                "h3", "h4", "h5", "h6", "hr", "ins", "isindex", "menu", "noframes", "noscript", "ol", "p", "pre",
                "table", "ul"
            }.Contains(nodeNameLower);
        }

        /// <summary>
        /// Each node leaves its parent and is appended as the last child of its grandparent, so its
        /// position relative to the old parent's siblings is lost. For example, moving b in
        /// &lt;div&gt;&lt;p&gt;&lt;b/&gt;&lt;/p&gt;&lt;i/&gt;&lt;/div&gt; gives
        /// &lt;div&gt;&lt;p/&gt;&lt;i/&gt;&lt;b/&gt;&lt;/div&gt;. The result is false if any node
        /// could not move, but the other nodes are still moved.
        /// </summary>
        public static bool MoveOneLevelUp(this IEnumerable<XmlNode> nodes)
        {
            if (nodes == null)
            {
                return false;
            }
            bool result = true;
            XmlNode[] nodesArray = nodes.ToArray();
            foreach (XmlNode node in nodesArray)
            {
                XmlNode newParent = node.ParentNode?.ParentNode;
                // A node whose parent is the root element has the document as its grandparent. A
                // document accepts only one element child, so such nodes stay where they are.
                if (newParent == null || newParent is XmlDocument)
                {
                    // e.g. <body>inner text</body> <--- nope
                    result = false;
                    continue;
                }
                node.Remove();
                newParent.AppendChild(node);
            }
            return result;
        }

        public static bool moveOneLevelUp(this XmlNodeList nodes)
        {
            // Wraps the array overload for XmlNodeList. A null list returns false rather than
            // throwing.
            return nodes != null && nodes.Cast<XmlNode>().ToArray().MoveOneLevelUp();
        }

        public static bool AreName(this XmlNodeList nodes, string name, params string[] otherNames)
        {
            // A null or empty list yields false, not the vacuous true that All would give.
            return nodes != null && nodes.Count > 0
                   && nodes.Cast<XmlNode>().All(node => node.IsName(name, otherNames));
        }

        public static bool IsName(this XmlNode node, string name, params string[] otherNames)
        {
            if (node == null)
            {
                return false;
            }
            // Two empty names match each other. Past this point name must not be null, because it
            // is lower-cased. Both sides are lowered with the invariant culture, so "DIV" matches
            // "div".
            if (string.IsNullOrEmpty(node.Name) && string.IsNullOrEmpty(name))
            {
                return true;
            }
            string nodeNameLower = node.Name.ToLowerInvariant();
            return nodeNameLower == name.ToLowerInvariant() || otherNames.Any(otherName => nodeNameLower == otherName.ToLowerInvariant());
        }

        public static bool AreType(this XmlNodeList nodes, XmlNodeType type, params XmlNodeType[] otherTypes)
        {
            return nodes != null && nodes.Count > 0
                   && nodes.Cast<XmlNode>().All(node => node.IsType(type, otherTypes));
        }

        public static bool AreType(this XmlNode[] nodes, XmlNodeType type, params XmlNodeType[] otherTypes)
        {
            // Follows the same rule as the XmlNodeList overload: a null or empty array is false.
            return nodes != null && nodes.Length > 0
                   && nodes.All(node => node.IsType(type, otherTypes));
        }

        public static bool IsType(this XmlNode node, XmlNodeType type, params XmlNodeType[] otherTypes)
        {
            if (node == null)
            {
                return false;
            }
            // otherTypes may be empty, in which case only type is checked.
            return node.NodeType == type || otherTypes.Any(nt => node.NodeType == nt);
        }

        public static string GetAttributeValue(this XmlNode node, string attributeName)
        {
            // A missing attribute and an empty one both give "". Use HasAttribute to tell them
            // apart.
            return (node?.Attributes != null && node.Attributes[attributeName] != null)
                ? node.Attributes[attributeName].InnerText
                : string.Empty;
        }

        public static void RemoveChildNodesOfName(this XmlNode node, string name)
        {
            if (node != null)
            {
                // Selects descendant elements, never the node itself, whose name equals name
                // ignoring case through z:equals-ci in XPathHelper's context. name is placed
                // inside a single-quoted XPath literal.
                XmlNodeList helloChilds = node.SelectNodes(
                    string.Format(".//*[z:equals-ci(name(), '{0}')]", name), XPathHelper.GetCommonFunctionsContext());
                if (helloChilds != null)
                {
                    // Matches come in document order and are snapshotted first. A match nested
                    // inside another match is therefore still unwrapped after its outer match has
                    // gone.
                    foreach (XmlNode n in helloChilds.Cast<XmlNode>().ToArray())
                    {
                        doMoveChildsUp(n);
                    }
                }
            }
        }

        /// <summary>
        /// Unwraps the node: its children move, in order, to just after it in the parent, and then
        /// the node is removed. For
        /// &lt;p&gt;a&lt;span&gt;b&lt;i&gt;c&lt;/i&gt;&lt;/span&gt;d&lt;/p&gt;, the span is
        /// replaced by a, b, &lt;i&gt;c&lt;/i&gt;, d directly inside p. A node without a parent is
        /// left unchanged.
        /// </summary>
        private static void doMoveChildsUp(XmlNode node)
        {
            XmlNode parent = node.ParentNode;
            if (parent != null)
            {
                XmlNode parentInsertAfterNode = node;
                foreach (XmlNode child in node.ChildNodes.Cast<XmlNode>().ToArray())
                {
                    child.Remove();
                    // Each inserted child becomes the anchor for the next one, which keeps the
                    // original child order.
                    parentInsertAfterNode = parent.InsertAfter(child, parentInsertAfterNode);
                }
                node.Remove();
            }
        }

        /// <summary>
        /// The get nodes of type.
        /// </summary>
        /// <param name="node">
        /// The node.
        /// </param>
        /// <param name="nodeType">
        /// The node type.
        /// </param>
        /// <param name="nodeTypes">
        /// The node types.
        /// </param>
        /// <returns>
        /// The <see cref="XmlNode"/> array.
        /// </returns>
        public static XmlNode[] GetNodesOfType(this XmlNode node, XmlNodeType nodeType, params XmlNodeType[] nodeTypes)
        {
            var result = new List<XmlNode>();
            doGetNodesOfType(result, node, nodeType, nodeTypes);
            return result.ToArray();
        }

        /// <summary>
        /// Performs a depth-first, pre-order walk that includes the start node itself. Asking for
        /// Text under &lt;p&gt;a&lt;b&gt;c&lt;/b&gt;&lt;/p&gt; returns the text nodes a then c.
        /// Attributes are not visited, because they are not child nodes.
        /// </summary>
        private static void doGetNodesOfType(ICollection<XmlNode> result, XmlNode node, XmlNodeType nodeType, XmlNodeType[] nodeTypes)
        {
            if (node != null)
            {
                if (node.NodeType == nodeType || nodeTypes.Any(nt => nt == node.NodeType))
                {
                    result.Add(node);
                }
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    doGetNodesOfType(result, childNode, nodeType, nodeTypes);
                }
            }
        }

        public static void RemoveNodesOfName(this XmlNode node, string name)
        {
            if (node != null)
            {
                // Uses the same case-insensitive descendant selection as RemoveChildNodesOfName,
                // but matches are deleted together with their content instead of being unwrapped.
                XmlNodeList helloChilds = node.SelectNodes(string.Format(".//*[z:equals-ci(name(), '{0}')]", name), XPathHelper.GetCommonFunctionsContext());
                if (helloChilds != null)
                {
                    foreach (XmlNode n in helloChilds.Cast<XmlNode>().ToArray())
                    {
                        n.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Removes all xmlns="..." namespace declarations from the given content.
        /// </summary>
        /// <param name="input">String which represents xml content from which the xmlns stuff is to remove</param>
        /// <returns>String with removed xmlns attribute</returns>
        public static string RemoveNamespacesHack(string input)
        {
            if (!string.IsNullOrEmpty(input))
            {
                // Strips every xmlns="..." occurrence anywhere in the text, matched ignoring case,
                // including inside text content. Prefixed forms such as xmlns:x="..." do not
                // match, because the pattern needs = directly after xmlns.
                return Regex.Replace(input, @"xmlns=""[^""]*""?", string.Empty, RegexOptions.IgnoreCase);
            }
            return input;
        }

        #endregion
    }

    /// <summary>
    /// A node list that ignores null additions made through its own Add. Because Add hides List.Add
    /// instead of overriding it, calls through a List&lt;XmlNode&gt; reference, AddRange or the
    /// indexer can still store null.
    /// </summary>
    public class XmlNodeCollection : List<XmlNode>
    {
        public bool HasNodes
        {
            get
            {
                return Count > 0;
            }
        }

        /// <summary>
        /// As an instance method, this is chosen over LINQ's FirstOrDefault for variables of this
        /// type, and it returns null when the list is empty.
        /// </summary>
        public XmlNode FirstOrDefault()
        {
            return Count > 0 ? this[0] : null;
        }

        new public void Add(XmlNode node)
        {
            if (node != null)
            {
                base.Add(node);
            }
        }
    }
}
