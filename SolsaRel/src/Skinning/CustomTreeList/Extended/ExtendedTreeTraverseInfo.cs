/*
 * Wraps a tree node for a tree walk, with an optional tag and a continue flag that starts at
 * Continue and has a public setter so a visitor can change it. A separate event-args type names
 * the node whose dynamic children are to be refreshed.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	#region Tree traversal

	public class ExtendedTreeTraverseInfo
	{
		public ExtendedTreeTraverseInfo( TreeListNode node )
		{
			TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
			Node = node;
		}

		public ExtendedTreeTraverseInfo( TreeListNode node, object tag )
		{
			TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
			Node = node;
			Tag = tag;
		}

		public TreeListNode Node { get; private set; }

		public ExtendedTreeTraversalContinueType TreeTraversalContinueType { get; set; }

		public object Tag { get; private set; }
	}

	public class RefreshExtendedTreeDynamicChildrenEventArgs : EventArgs
	{
		public RefreshExtendedTreeDynamicChildrenEventArgs( TreeListNode node )
		{
			Node = node;
		}

		public TreeListNode Node { get; private set; }
	}

	#endregion
}
