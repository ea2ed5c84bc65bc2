/*
 * Holds one tree node for a traversal step, plus an optional caller-supplied object. It also holds
 * a continue-type value that both constructors start at Continue.
 */
using DevExpress.XtraTreeList.Nodes;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public class ExtendedTreeTraverseInfo
    {
        public ExtendedTreeTraverseInfo(TreeListNode node)
        {
            this.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
            this.Node = node;
        }

        public ExtendedTreeTraverseInfo(TreeListNode node, object tag)
        {
            this.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
            this.Node = node;
            this.Tag = tag;
        }

        public TreeListNode Node { get; private set; }
        /// <summary>
        /// This is the only member that can be written after construction. Node and Tag keep the
        /// values the constructor gave them.
        /// </summary>
        public ExtendedTreeTraversalContinueType TreeTraversalContinueType { get; set; }
        public object Tag { get; private set; }
    }
}
