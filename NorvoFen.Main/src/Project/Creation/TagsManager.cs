/*
 * Reads a tag hierarchy from "layout-tags.txt" in the injected layout folder, where indentation
 * expresses nesting, and turns it into a generic string tree. GetTags returns the parsed
 * indentation nodes, and TranslateTags copies them into a new tree that keeps their order and
 * depth.
 */
using System.Collections.Generic;
using System.Linq;
using ZetaLongPaths;
using EltaTor.Common.Collections;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;

namespace NorvoFen.Main.Project.Creation
{
    internal sealed class TagsManager
    {
        private readonly FolderStorageManager _fsm;

        public TagsManager(FolderStorageManager fsm)
        {
            _fsm = fsm;
        }

        public IEnumerable<IndentTreeNode> GetTags()
        {
            var fileinfo = _fsm.InjectedLayoutFolder.CombineFile("layout-tags.txt");
            var lines1 = fileinfo.ReadAllLines();
            // Trailing whitespace is trimmed and blank lines are dropped before parsing, so
            // leading indentation is the only whitespace the parser sees and empty lines cannot
            // disturb the nesting.
            var lines2 = lines1.Select(l => l.TrimEnd());
            var lines3 = lines2.Where(l => !string.IsNullOrWhiteSpace(l));
            var nodes = IndentedTextToTreeParser.Parse(lines3);
            return nodes;
        }

        public static ITree<string> TranslateTags(IEnumerable<IndentTreeNode> sourceTree)
        {
            // Each top-level source node becomes a child of the new tree's root, and deeper levels
            // are copied by doTranslateTags.
            var dest = NodeTree<string>.NewTree();
            foreach (var source in sourceTree)
            {
                var destNode = dest.AddChild(source.Text);
                foreach (var sourceChild in source.Children)
                {
                    doTranslateTags(sourceChild, destNode);
                }
            }
            return dest;
        }

        /// <summary>
        /// Adds this node under its parent, then recurses into its children in source order, so the
        /// recursion is as deep as the tag nesting.
        /// </summary>
        private static void doTranslateTags(IndentTreeNode sourceNode, INode<string> parentDestinationNode)
        {
            var destNode = parentDestinationNode.AddChild(sourceNode.Text);
            foreach (var sourceChild in sourceNode.Children)
            {
                doTranslateTags(sourceChild, destNode);
            }
        }

    }
}
