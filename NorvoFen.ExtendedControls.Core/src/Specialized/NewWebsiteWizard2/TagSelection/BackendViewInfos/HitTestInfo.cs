/*
 * Result of HitTestHelper.HitTest: the node that was hit, never null when returned, plus which of
 * its cached sub-rectangles held the point.
 */
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendViewInfos;

internal class HitTestInfo
{
  #region Properties

  public bool IsOnArrow { get; set; }

  public bool IsOnText { get; set; }

  public bool IsOnInfoIcon { get; set; }

  public BackendNode HitNode { get; set; }

  #endregion
}
