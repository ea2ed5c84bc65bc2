/*
 * Maps a screen point to the tag node under it, using the rectangles cached by
 * BackendNodeHelper.RefillCache. The point is converted to client coordinates, and the first
 * visible node in pre-order whose ClientRectangle contains it wins. The arrow, text and info-icon
 * flags are read from that node's cached rectangles. With no hit, or null roots, the result is
 * null.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendHelper;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendViewInfos;

internal static class HitTestHelper
{
  #region Methods

  public static HitTestInfo HitTest(System.Windows.Forms.Control owner, Point screenPos,
    BackendNode[] rootNodes)
  {
    var pos = owner.PointToClient(screenPos);

    var testNode = rootNodes.FindNode(n => n.IsVisible() && n.Cache.ClientRectangle.Contains(pos));
    if (testNode == null) return null;
    return new HitTestInfo
           {
             HitNode = testNode,
             IsOnArrow = testNode.Cache.ArrowRect.Contains(pos),
             IsOnText = testNode.Cache.TextRect.Contains(pos),
             IsOnInfoIcon = testNode.Cache.InfoIconRect.Contains(pos)
           };
  }

  #endregion
}
