/*
 * Extension and static helpers over the tag tree: visibility and child checks, debug text, path
 * building and, chiefly, the layout pass that writes each node's cached rectangles. RefillCache
 * walks the roots from top to bottom, placing each visible node below the previous one and
 * recursing into children. Collapsed branches take no space and keep their old cached rectangles.
 * HitTestHelper reads those rectangles, so they are only current after a fresh pass following an
 * expand, a collapse or a width change.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos;
using EltaTor.Common.Collections;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendHelper;

internal static class BackendNodeHelper
{
  #region Methods

  public static string Dump(this BackendNode node)
  {
    return node == null
             ? "(null)"
             : $"'{node.UIName}' ({node.NodeType}), state '{node.State}', {node.Children?.Length} children.";
  }

  /// <summary>
  /// A root counts as visible. Any other node is visible only when every ancestor up to the root
  /// has the Expanded flag. The node's own state is not checked, so a collapsed node stays visible
  /// while its children do not.
  /// </summary>
  public static bool IsVisible(this BackendNode node)
  {
    if (node == null) return false;
    if (node.Parent == null) return true;
    for (var check = node.Parent;
         check != null;
         check = check.Parent)
      if (!check.State.HasFlag(ItemState.Expanded))
        return false;

    return true;
  }

  public static bool HasChildren(this BackendNode node)
  {
    return node?.Children != null && node.Children.Any();
  }

  public static void RefillCache(Control owner, System.Collections.Generic.IEnumerable<BackendNode> rootNodes)
  {
    if (rootNodes == null)
    {
      return;
    }

    var clientWidth = owner.Width; // use original client width so the offset is outside of control too
    // Y starts at 26, and a gap of 8 pixels follows each root subtree before the next root begins.
    // If rootNodes is null, every cache is left untouched.
    var lastY = TagSelectionDimensions.TextStartOffsetY;

    foreach (var nextRoot in rootNodes)
    {
      lastY = doRefillNodeCache(nextRoot, lastY, clientWidth);
      lastY += TagSelectionDimensions.DistanceYBetweenRootNodes;
    }
  }

  private static int doRefillNodeCache(BackendNode node, int startY, int clientWidth)
  {
    // Returns the Y just below the node and its visible descendants. A hidden node returns startY
    // unchanged, and its cache is not touched.
    if (!node.IsVisible())
    {
      return startY;
    }

    // With the constants this is 7 + 13 × IndentLevel, so indent 0 starts at X 7 and indent 2 at
    // 33. The width ends 23 pixels before clientWidth: clientWidth 300 at indent 0 gives 300 - 7 -
    // 23 = 270.
    var textStartX = TagSelectionDimensions.TextStartOffsetX + TagSelectionDimensions.ArrowToTextOffsetX + (node.IndentLevel * TagSelectionDimensions.IndentPerLevelInX);
    var nodeClientWidth = clientWidth - textStartX - TagSelectionDimensions.MarginRight;
    var realNodeHeight = node.AssociatedControl == null ? TagSelectionDimensions.OneItemHeight : node.AssociatedControl.Height;

    // A node with an associated control gets 9 pixels of space above it, and uses the control's
    // own height instead of the fixed 28.
    if (node.AssociatedControl != null)
    {
      startY += TagSelectionDimensions.FilterTextBoxMarginTop;
    }

    // Main ClientRect
    node.Cache.ClientRectangle = new(textStartX, startY, nodeClientWidth, realNodeHeight);

    if (node.AssociatedControl == null)
    {
      // The text area starts 13 pixels right of the client rectangle's left edge, leaving that
      // strip for the arrow, and keeps the same right edge.
      var textRect = new System.Drawing.Rectangle(node.Cache.ClientRectangle.Left - TagSelectionDimensions.ArrowToTextOffsetX, node.Cache.ClientRectangle.Top,
        node.Cache.ClientRectangle.Width + TagSelectionDimensions.ArrowToTextOffsetX, node.Cache.ClientRectangle.Height);

      if (node.HasChildren())
      {
        // The arrow sits in that 13-pixel strip at the client left edge, 7 pixels down and 12 by
        // 12. Childless nodes get an empty rectangle, so a hit test on the arrow never succeeds
        // for them.
        var arrowRect = new System.Drawing.Rectangle(textRect.X + TagSelectionDimensions.ArrowToTextOffsetX, textRect.Y + TagSelectionDimensions.ArrowToTextOffsetY,
          TagSelectionDimensions.ArrowImageSize.Width, TagSelectionDimensions.ArrowImageSize.Height);

        node.Cache.ArrowRect = arrowRect;
      }
      else
      {
        node.Cache.ArrowRect = System.Drawing.Rectangle.Empty;
      }

      node.Cache.TextRect = textRect;
      node.Cache.SelectionOffsetY = TagSelectionDimensions.NormalNodeSelectionOffsetY;

      if (node.HasInfoIcon())
      {
        // X is computed from the client width alone, not from its left edge: a width of 270 gives
        // 270 - 16 + 23 = 277.
        var infoIconRect = new System.Drawing.Rectangle(node.Cache.ClientRectangle.Width - TagSelectionDimensions.InfoImageSize.Width - TagSelectionDimensions.InfoIconRightOffsetX,
          textRect.Top + TagSelectionDimensions.InfoIconOffsetY, TagSelectionDimensions.InfoImageSize.Width, TagSelectionDimensions.InfoImageSize.Height);

        node.Cache.InfoIconRect = infoIconRect;
      }
      else
      {
        node.Cache.InfoIconRect = System.Drawing.Rectangle.Empty;
      }
    }
    else
    {
      // Filter textbox only
      var textRect = new System.Drawing.Rectangle(
        node.Cache.ClientRectangle.Left - TagSelectionDimensions.ArrowToTextOffsetX + TagSelectionDimensions.FilterTextBoxOffsetLeft, node.Cache.ClientRectangle.Top,
        node.Cache.ClientRectangle.Width + TagSelectionDimensions.ArrowToTextOffsetX - TagSelectionDimensions.FilterTextBoxOffsetLeft,
        node.Cache.ClientRectangle.Height);

      node.Cache.ArrowRect = System.Drawing.Rectangle.Empty;
      node.Cache.TextRect = textRect;
      node.Cache.SelectionOffsetY = TagSelectionDimensions.FilterTextBoxSelectionOffsetY;

      // The 12-pixel bottom margin only moves the next node down; it is not part of this node's
      // cached rectangle.
      realNodeHeight += TagSelectionDimensions.FilterTextBoxMarginBottom;
    }

    // Increase Y counter
    startY += realNodeHeight;

    if (node.Children != null)
    {
      // Refill children
      if (node.Children.Any(n => n.IsVisible()))
      {
        var childStartY = startY;
        var childNodeIndex = 0;
        foreach (var nextChild in node.Children)
        {
          childStartY = doRefillNodeCache(nextChild, childStartY, clientWidth);
          childStartY += TagSelectionDimensions.DistanceYBetweenChildTags;
          childNodeIndex++;
        }

        // DistanceYAfterLastChildTag is subtracted once after the last child. It is 0, as is the
        // gap between children.
        if (childNodeIndex > 0)
        {
          childStartY -= TagSelectionDimensions.DistanceYAfterLastChildTag;
        }

        startY = childStartY;
      }
    }


    return startY;
  }

  /// <summary>
  /// Walks up the underlying tag's parents, putting each Data in front with a slash, until a parent
  /// is null or has empty Data. A tag B under A under an empty-Data root gives "A/B". A null node
  /// gives null, and a node without an underlying tag gives an empty string.
  /// </summary>
  internal static string BuildFullTagPath(BackendNode nodeName)
  {
    if (nodeName == null) return null;

    var result = new StringBuilder();

    INode<string> checkNode = nodeName.UnderlyingTag;
    for (; !string.IsNullOrEmpty(checkNode?.Data); checkNode = checkNode.Parent)
    {
      if (result.Length > 0)
      {
        result.Insert(0, '/');
      }

      result.Insert(0, checkNode.Data);
    }

    return result.ToString();
  }

  /// <summary>
  /// Two nulls count as the same; otherwise only the identical instance matches, never a separate
  /// but equal-looking node.
  /// </summary>
  public static bool IsSame(BackendNode node1, BackendNode node2)
  {
    if (node1 == null && node2 == null)
    {
      return true;
    }

    if (node1 == null || node2 == null)
    {
      return false;
    }

    return ReferenceEquals(node1, node2);
  }

  #endregion
}
