/*
 * Immutable event arguments that pair a page ID with a DevExpress tree list node; both are set
 * once in the constructor and exposed through read-only properties.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace NorvoFen.Main.UI.Main.PageSection
{
    public class ExtendedAfterRefreshDynamicChildrenEventArgs : EventArgs
    {
        private readonly int _pageID;
        private readonly TreeListNode _node;

        /// <summary>
        /// Both values are stored exactly as given, and a null node is accepted.
        /// </summary>
        public ExtendedAfterRefreshDynamicChildrenEventArgs(int pageID, TreeListNode node)
        {
            _pageID = pageID;
            _node = node;
        }

        public int PageID
        {
            get
            {
                return _pageID;
            }
        }

        public TreeListNode Node
        {
            get
            {
                return _node;
            }
        }
    }
}
