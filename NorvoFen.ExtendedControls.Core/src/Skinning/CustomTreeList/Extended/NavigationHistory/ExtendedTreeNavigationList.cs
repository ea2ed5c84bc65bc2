/*
 * The back/forward history of the nodes a tree jumped to, like a browser's. A jump after going
 * back drops the entries ahead. Navigating returns null for an entry whose node is no longer in
 * its tree; the caller then walks on and deletes that entry (DeletePrevious/DeleteNext). While
 * Ignore is set, jumps are not recorded (the tree selecting a node for the history itself).
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended.NavigationHistory
{
	public class ExtendedTreeNavigationList
	{
		private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
		private int _current = -1;

		public bool Ignore { get; set; }

		public bool IsEmpty => _nodes.Count == 0;

		public bool CanNavigateForward => _current < _nodes.Count - 1;

		public bool CanNavigateBackward => _current > 0;

		public void NotifyJumpedTo(TreeListNode node)
		{
			if (Ignore || node == null) return;
			if (_current >= 0 && _nodes[_current] == node) return;

			_nodes.RemoveRange(_current + 1, _nodes.Count - _current - 1);
			_nodes.Add(node);
			_current = _nodes.Count - 1;
		}

		/// <summary>
		/// At the end of the history the current entry is returned again.
		/// </summary>
		public TreeListNode NavigateForward()
		{
			if (IsEmpty) return null;
			if (CanNavigateForward) _current++;

			return live(_nodes[_current]);
		}

		public TreeListNode NavigateBackward()
		{
			if (IsEmpty) return null;
			if (CanNavigateBackward) _current--;

			return live(_nodes[_current]);
		}

		/// <summary>
		/// Removes the entry behind the current one (the dead one just passed going forward); at
		/// the start of the history the current entry itself.
		/// </summary>
		public void DeletePrevious()
		{
			if (IsEmpty) return;

			if (_current > 0)
			{
				_nodes.RemoveAt(_current - 1);
				_current--;
			}
			else
			{
				_nodes.RemoveAt(_current);
				_current = _nodes.Count == 0 ? -1 : 0;
			}
		}

		/// <summary>
		/// Removes the entry ahead of the current one (the dead one just passed going back); at
		/// the end of the history the current entry itself.
		/// </summary>
		public void DeleteNext()
		{
			if (IsEmpty) return;

			if (_current < _nodes.Count - 1)
			{
				_nodes.RemoveAt(_current + 1);
			}
			else
			{
				_nodes.RemoveAt(_current);
				_current = _nodes.Count - 1;
			}
		}

		public void ClearAll()
		{
			_nodes.Clear();
			_current = -1;
		}

		private static TreeListNode live(TreeListNode node)
		{
			for (var n = node; n != null; n = n.ParentNode)
			{
				var siblings = n.ParentNode != null ? n.ParentNode.Nodes : n.TreeList?.Nodes;
				if (siblings == null || !siblings.Contains(n)) return null;
			}

			return node;
		}
	}
}
