/*
 * Extension helpers for DevExpress tree lists that show, select, remove, index, move, create and
 * deep-copy nodes. All the creation overloads lead into one method, which appends the node and
 * sets both image indexes. Cloning copies every source column value into a new node under the
 * destination parent and then recurses into the children. Images are carried across by key: the
 * source index becomes a key through the source tree's select image list, and that key becomes an
 * index again through the destination's list, so lists in different orders still match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public static class TreeListNodeExtensionMethods
	{
		public static void EnsureVisible( this TreeListNode node )
		{
			node.Visible = true;
			node.TreeList?.MakeNodeVisible( node );
		}

		public static string GetNodeText( this TreeListNode node )
		{
			// Reads the first column's value; any value that is not a string comes back as null.
			return node[ 0 ] as string;
		}

		public static void SelectNode( this TreeListNode node )
		{
			var treeList = node.TreeList;
			if ( treeList != null )
			{
				// Clearing first leaves this node as the only selected one before it takes focus.
				treeList.Selection.Clear();
				treeList.Selection.AddRemove( node );
				treeList.FocusedNode = node;
			}
		}

		public static void RemoveNode( this TreeListNode node )
		{
			if ( node != null )
			{
				// A root node lives in the tree's own collection, not in a parent's; a root with
				// no tree is left where it is.
				if ( node.ParentNode == null )
				{
					node.TreeList?.Nodes.Remove( node );
				}
				else
				{
					node.ParentNode.Nodes.Remove( node );
				}
			}
		}

		public static void AddNodeRange( this MyTreeListNodeList nodes, IEnumerable<TreeListNode> nodesToAdd )
		{
			foreach ( var treeListNode in nodesToAdd )
			{
				nodes.Add( treeListNode );
			}
		}

		public static int GetIndex( this TreeListNode node )
		{
			// Siblings come from the parent, or from the tree for a root; -1 means the node has no
			// tree or was not found.
			var nodes = node.ParentNode == null ? node.TreeList?.Nodes : node.ParentNode.Nodes;

			if ( nodes != null )
			{
				var i = 0;
				foreach ( var n in nodes )
				{
					if ( ( TreeListNode ) n == node )
					{
						return i;
					}
					i++;
				}
			}
			return -1;
		}

		public static void MoveNodeToNewParent( this TreeListNode nodeToMove, TreeListNode newParentNode )
		{
			if ( nodeToMove == null ) throw new ArgumentNullException( "nodeToMove" );

			// nodeToMove.TreeList must be set, and newParentNode is passed to MoveNode unchecked,
			// null included.
			nodeToMove.TreeList.MoveNode( nodeToMove, newParentNode );
		}


		public static TreeListNode CreateNewNode( this TreeList treeList, TreeListNode parentNode, string name, object tag )
		{
			return CreateNewNode( treeList, parentNode, name, -1, tag );
		}

		public static TreeListNode CreateNewNode( this TreeList treeList, TreeListNode parentNode, object[] columns, object tag )
		{
			return CreateNewNode( treeList, parentNode, columns, -1, tag );
		}

		public static TreeListNode CreateNewNode( this TreeList treeList, TreeListNode parentNode, string name, int imageIndex, object tag )
		{
			return CreateNewNode( treeList, parentNode, new object[] { name }, imageIndex, tag );
		}

		public static TreeListNode CreateNewNode( this TreeList treeList, TreeListNode parentNode, object[] columns, int imageIndex, object tag )
		{
			var ret = treeList.AppendNode( columns, parentNode, tag );
			// The shorter overloads pass -1, so nodes they create get no image.
			ret.ImageIndex = ret.SelectImageIndex = imageIndex;
			return ret;
		}


		public static TreeListNode CloneInsertNode( TreeList sourceTreeList, TreeListNode sourceNode, TreeList destinationTreeList, TreeListNode destinationParentNode )
		{
			// Values are gathered by position in the source column order, so the destination
			// receives them in that same order.
			var cols = new ArrayList();
			foreach ( TreeListColumn col in sourceTreeList.Columns )
			{
				cols.Add( sourceNode[ col ] );
			}
			var n = destinationTreeList.AppendNode( cols.ToArray(), destinationParentNode, sourceNode.Tag );

			// For example, source index 2 with key "k" becomes whatever index "k" has in the
			// destination list, or -1 if the key is absent.
			var keyValue = mapImageIndexToKey( sourceNode );
			var intValue = mapImageKeyToIndex( n, keyValue );

			n.ImageIndex = n.SelectImageIndex = intValue;
			if ( sourceNode.HasChildren )
			{
				foreach ( TreeListNode nextNode in sourceNode.Nodes )
				{
					CloneInsertNode( sourceTreeList, nextNode, destinationTreeList, n );
				}
			}
			return n;
		}

		private static string mapImageIndexToKey( this TreeListNode node )
		{
			// A negative index maps to a null key, which the reverse lookup turns back into -1.
			if ( node.ImageIndex < 0 )
			{
				return null;
			}

			// An ImageCollection is checked first, then an ImageList; any other image source, or
			// an index past the key count, gives null.
			var imgCollection = node.TreeList.SelectImageList as ImageCollection;
			if ( imgCollection == null )
			{
				var imgList = node.TreeList.SelectImageList as ImageList;
				return imgList == null || node.ImageIndex >= imgList.Images.Keys.Count ? null : imgList.Images.Keys[ node.ImageIndex ];
			}

			return node.ImageIndex >= imgCollection.Images.Keys.Count ? (string)null : imgCollection.Images.Keys[ node.ImageIndex ];
		}

		private static int mapImageKeyToIndex( this TreeListNode node, string key )
		{
			if ( string.IsNullOrEmpty( key ) )
			{
				return -1;
			}

			var imgCollection = node.TreeList.SelectImageList as ImageCollection;
			if ( imgCollection == null )
			{
				var imgList = node.TreeList.SelectImageList as ImageList;
				// An absent ImageList also gives -1.
				return imgList?.Images.IndexOfKey( key ) ?? -1;
			}

			return imgCollection.Images.Keys.IndexOf( key );
		}
	}
}
