/*
 * Depth-first, pre-order walks over a BackendNode forest: each node goes to the visitor before its
 * children, and null collections or Children are skipped. FindNode returns the first node the
 * predicate accepts. The Predicate overload of IterateNodes stops the whole walk, not just the
 * current branch, once the visitor returns false. The Action overload always visits every node.
 */
using System;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendHelper;

internal static class BackendNodeIteratorHelper
{
  #region Methods

  public static BackendNode FindNode(this System.Collections.Generic.IEnumerable<BackendNode> nodes, Predicate<BackendNode> visitor)
  {
    if (nodes == null)
    {
      return null;
    }

    foreach (var node in nodes)
    {
      if (visitor(node))
      {
        return node;
      }

      if (node.Children != null)
      {
        var tmp = node.Children.FindNode(visitor);
        if (tmp != null)
        {
          return tmp;
        }
      }
    }

    return null;
  }

  public static void IterateNodes(this System.Collections.Generic.IEnumerable<BackendNode> nodes, Predicate<BackendNode> visitor)
  {
    doIterateNodes(nodes, visitor);
  }

  /// <summary>
  /// A false result is passed up through each recursion level, so every enclosing loop stops too;
  /// the public wrapper discards the final result.
  /// </summary>
  private static bool doIterateNodes(this System.Collections.Generic.IEnumerable<BackendNode> nodes, Predicate<BackendNode> visitor)
  {
    if (nodes == null)
    {
      return true;
    }

    foreach (var node in nodes)
    {
      if (!visitor(node))
      {
        return false;
      }

      if (node.Children != null)
      {
        var visited = node.Children.doIterateNodes(visitor);
        if (!visited)
        {
          return false;
        }
      }
    }

    return true;
  }

  public static void IterateNodes(this System.Collections.Generic.IEnumerable<BackendNode> nodes, Action<BackendNode> visitor)
  {
    if (nodes == null) return;

    foreach (var node in nodes)
    {
      visitor(node);
      if (node.Children != null)
      {
        node.Children.IterateNodes(visitor);
      }
    }
  }

  #endregion
}
