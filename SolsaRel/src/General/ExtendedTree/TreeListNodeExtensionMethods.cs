/*
 * Static helpers for DevExpress TreeList nodes that show, read, select, remove, move and locate
 * nodes. Every create overload funnels into AppendNode with a single image index that is used for
 * both the normal and the selected image. CloneInsertNode copies a subtree depth-first, possibly
 * into a different TreeList. It carries over an icon by looking up the image key in the source
 * tree's image list and finding the same key in the destination tree's list, because raw indexes
 * may differ between the two lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace SolsaRel.General.ExtendedTree
{
	/// <summary>
	/// Extensions für schnellere TreeList-View-Handhabung; weil diese ständig konnexiert an die
	/// Manipulation der TreeView geben mehr.
	/// </summary>
	public static class TreeListNodeExtensionMethods
	{
		/// <summary>
		/// Stellt sicher, dass ein Knoten sichtbar ist
		/// </summary>
		/// <param name="node"></param>
		public static void EnsureVisible(TreeListNode node)
		{
			// The node is marked visible even when it belongs to no TreeList; scrolling into view
			// happens only when it has one.
			node.Visible = true;
			var treeList = node.TreeList;
			if (treeList != null)
			{
				treeList.MakeNodeVisible(node);
			}
		}

		/// <summary>
		/// Holt die Text des Knotens
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public static string GetNodeText(TreeListNode node)
		{
			// Returns the first column's value, or null when that value is not a string.
			return node[0] as string;
		}

		/// <summary>
		/// Selektiert den Knoten
		/// </summary>
		/// <param name="node"></param>
		public static void SelectNode(TreeListNode node)
		{
			var treeList = node.TreeList;
			if (treeList != null)
			{
				// The selection is cleared first, so AddRemove, which toggles, always adds the
				// node; focus then moves to it as well.
				treeList.Selection.Clear();
				treeList.Selection.AddRemove(node);
				treeList.FocusedNode = node;
			}
		}

		/// <summary>
		/// Entfernt einen Knoten
		/// </summary>
		/// <param name="node"></param>
		public static void RemoveNode(TreeListNode node)
		{
			if (node != null)
			{
				// A node without a parent sits at root level and must be removed from the
				// TreeList's own Nodes; a null node or a root-level node without a TreeList is
				// ignored.
				if (node.ParentNode == null)
				{
					// Wir hängen direkt an der Root dran, also explizite TreeView suchen
					var treeList = node.TreeList;
					if (treeList != null)
					{
						treeList.Nodes.Remove(node);
					}
				}
				else
				{
					node.ParentNode.Nodes.Remove(node);
				}
			}
		}

		/// <summary>
		/// Hängt eine Node-Liste an den nodes-Container an
		/// </summary>
		/// <param name="nodes">Die Node-Liste/Collection, in der die Einfügung erfolgen soll</param>
		/// <param name="nodesToAdd">Die Liste mit Elementen, die man einfügen möchte</param>
		public static void AddNodeRange(TreeListNodes nodes, IEnumerable<TreeListNode> nodesToAdd)
		{
			foreach (var node in nodesToAdd)
			{
				nodes.Add(node);
			}
		}

		/// <summary>
		/// Gibt die Position des Knoten im Parent zurück (oder im Nodes-Hauptcontainer, falls Root, wobei aber nur direkte Root, nicht globale Root,
		/// gecheckt wird).
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public static int GetIndex(TreeListNode node)
		{
			// Scans the sibling collection linearly; returns -1 when the node belongs to neither a
			// parent nor a TreeList.
			TreeListNodes nodes = node.ParentNode == null ? node.TreeList == null ? null : node.TreeList.Nodes : node.ParentNode.Nodes;
			if (nodes != null)
			{
				int counter = 0;
				foreach (TreeListNode checkNode in nodes)
				{
					if (checkNode == node)
						return counter;

					counter++;
				}
			}
			return -1;
		}

		public static void MoveNodeToNewParent(TreeListNode nodeToMove, TreeListNode newParentNode)
		{
			if (nodeToMove == null)
				throw new ArgumentNullException("nodeToMove");
			// Only a null nodeToMove is checked here; the move itself is left to the node's own
			// TreeList.
			nodeToMove.TreeList.MoveNode(nodeToMove, newParentNode);
		}

		/// <summary>
		/// Erstellt einen neuen TreeView-Node
		/// </summary>
		/// <param name="treeList"></param>
		/// <param name="parentNode"></param>
		/// <param name="name"></param>
		/// <param name="tag"> </param>
		/// <returns></returns>
		public static TreeListNode CreateNewNode(TreeList treeList, TreeListNode parentNode, string name, object tag)
		{
			// Shortcut overloads pass -1 as the image index.
			return CreateNewNode(treeList, parentNode, name, -1, tag);
		}

		/// <summary>
		/// Erstellt einen neuen TreeView-Node
		/// </summary>
		/// <param name="treeList"></param>
		/// <param name="parentNode"></param>
		/// <param name="columns"></param>
		/// <param name="tag"> </param>
		/// <returns></returns>
		public static TreeListNode CreateNewNode(TreeList treeList, TreeListNode parentNode, object[] columns, object tag)
		{
			return CreateNewNode(treeList, parentNode, columns, -1, tag);
		}

		/// <summary>
		/// Erstellt einen neuen TreeView-Node bzw. kopiert einen Knoten
		/// </summary>
		/// <param name="treeList"></param>
		/// <param name="parentNode"></param>
		/// <param name="name"></param>
		/// <param name="imageIndex"> </param>
		/// <param name="tag"> </param>
		/// <returns></returns>
		public static TreeListNode CreateNewNode(TreeList treeList, TreeListNode parentNode, string name, int imageIndex, object tag)
		{
			return CreateNewNode(treeList, parentNode, new object[] { name }, imageIndex, tag);
		}

		/// <summary>
		/// Erstellt einen neuen TreeView-Node bzw. kopiert einen Knoten
		/// </summary>
		/// <param name="treeList"></param>
		/// <param name="parentNode"></param>
		/// <param name="columns"></param>
		/// <param name="imageIndex"> </param>
		/// <param name="tag"></param>
		/// <returns></returns>
		public static TreeListNode CreateNewNode(TreeList treeList, TreeListNode parentNode, object[] columns, int imageIndex, object tag)
		{
			// Both the normal and the selected image take the same index.
			TreeListNode newNode = treeList.AppendNode(columns, parentNode, tag);
			newNode.ImageIndex = newNode.SelectImageIndex = imageIndex;
			return newNode;
		}

		/// <summary>
		/// Macht eine Kopie von einem Knoten zu einem anderen Knoten.
		/// </summary>
		/// <param name="sourceTreeList">Treeview, in der flgs. Node ist</param>
		/// <param name="sourceNode">Die Node, von der gelesen wird</param>
		/// <param name="destinationTreeList">Treeview, in der der neue Knoten sein wird</param>
		/// <param name="destinationParentNode">Der Parent der Knoten, in überreichert werden</param>
		/// <returns></returns>
		public static TreeListNode CloneInsertNode(TreeList sourceTreeList, TreeListNode sourceNode, TreeList destinationTreeList, TreeListNode destinationParentNode)
		{
			// Values are gathered in source column order and matched to destination columns by
			// position only, so both trees need the same column order.
			ArrayList columns = new ArrayList();
			foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in sourceTreeList.Columns)
			{
				columns.Add(sourceNode[column]);
			}
			// The new node receives the same Tag object as the source node.
			TreeListNode newNode = destinationTreeList.AppendNode(columns.ToArray(), destinationParentNode, sourceNode.Tag);

			// Icon unterstützung einbauen
			string icoName = mapImageIndexToKey(sourceNode);
			// Example: source index 2 maps to key "folder"; if the destination list has "folder"
			// at 0, the copy gets 0. A missing key gives -1.
			int icoIndex = mapImageKeyToIndex(newNode, icoName);
			newNode.ImageIndex = newNode.SelectImageIndex = icoIndex;

			if (sourceNode.HasChildren)
			{
				// Children are copied recursively in their original order beneath the new node, so
				// the whole subtree is reproduced.
				foreach (TreeListNode newSrcNode in sourceNode.Nodes)
				{
					CloneInsertNode(sourceTreeList, newSrcNode, destinationTreeList, newNode);
				}
			}
			return newNode;
		}

		/// <summary>
		/// TreeView- XTraTreeList.
		/// Resolves a string key for the node's ImageIndex property
		/// </summary>
		/// <param name="node">Node, which ImageIndex will be mapped to a key string</param>
		/// <returns>Key associated with the image</returns>
		private static string mapImageIndexToKey(TreeListNode node)
		{
			// A plain ImageList is tried first, then an ImageCollection; any other list type, a
			// negative index or an index past the key count yields null.
			if (node.ImageIndex < 0) return null;
			ImageList imageList = node.TreeList.SelectImageList as ImageList;
			if (imageList == null)
			{
				ImageCollection imageCollection = node.TreeList.SelectImageList as ImageCollection;
				if (imageCollection == null)
				{
					return null;
				}
				if (node.ImageIndex >= imageCollection.Images.Keys.Count) return null;
				return imageCollection.Images.Keys[node.ImageIndex];
			}
			if (node.ImageIndex >= imageList.Images.Keys.Count) return null;
			return imageList.Images.Keys[node.ImageIndex];
		}

		/// <summary>
		/// TreeView- XTraTreeList.
		/// Resolves a ImageIndex of an image whose key equals a specified key.
		/// </summary>
		/// <param name="key">Key string value to search for</param>
		/// <returns>Numeric zero-based index of image matching the criteria</returns>
		private static int mapImageKeyToIndex(TreeListNode node, string key)
		{
			// A null or empty key, or a key that is not found, gives -1, which means no image.
			if (string.IsNullOrEmpty(key)) return -1;
			ImageList imageList = node.TreeList.SelectImageList as ImageList;
			if (imageList == null)
			{
				ImageCollection imageCollection = node.TreeList.SelectImageList as ImageCollection;
				if (imageCollection == null)
				{
					return -1;
				}
				return imageCollection.Images.Keys.IndexOf(key);
			}
			return imageList.Images.IndexOfKey(key);
		}
	}
}
