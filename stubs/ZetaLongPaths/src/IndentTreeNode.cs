// Stand-in for ZetaLongPaths: one line of an indented text with the lines nested below it.
namespace ZetaLongPaths
{
    using System.Collections.Generic;

    public sealed class IndentTreeNode
    {
        private readonly List<IndentTreeNode> _children = new List<IndentTreeNode>();

        internal IndentTreeNode(string text, int indent)
        {
            Text = text;
            Indent = indent;
        }

        public string Text { get; }

        public IEnumerable<IndentTreeNode> Children => _children;

        internal int Indent { get; }

        internal void AddChild(IndentTreeNode child) => _children.Add(child);
    }
}
