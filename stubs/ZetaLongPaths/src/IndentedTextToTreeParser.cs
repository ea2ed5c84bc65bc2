// Stand-in for ZetaLongPaths: turns lines whose indentation expresses nesting into a tree.
namespace ZetaLongPaths
{
    using System.Collections.Generic;

    public static class IndentedTextToTreeParser
    {
        private const int TabWidth = 4;

        /// <summary>
        /// A line goes below the nearest line above it that is indented less; lines indented no
        /// more than the first line are top-level nodes. A tab counts as four spaces. Blank lines
        /// are skipped. Example: "a", "  b", "    c", "  d", "e" gives a(b(c), d), e.
        /// </summary>
        public static IEnumerable<IndentTreeNode> Parse(IEnumerable<string> lines)
        {
            var roots = new List<IndentTreeNode>();
            var open = new Stack<IndentTreeNode>();

            foreach (var line in lines)
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }

                var node = new IndentTreeNode(line.Trim(), indentOf(line));

                while (open.Count > 0 && open.Peek().Indent >= node.Indent)
                {
                    open.Pop();
                }

                if (open.Count == 0)
                {
                    roots.Add(node);
                }
                else
                {
                    open.Peek().AddChild(node);
                }

                open.Push(node);
            }

            return roots;
        }

        private static int indentOf(string line)
        {
            var indent = 0;
            foreach (var c in line)
            {
                if (c == ' ')
                {
                    indent++;
                }
                else if (c == '\t')
                {
                    indent += TabWidth - indent % TabWidth;
                }
                else
                {
                    break;
                }
            }

            return indent;
        }
    }
}
