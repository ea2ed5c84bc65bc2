/*
 * Describes what a layout hit test found: the wrapped layout under the point, or null when there
 * is none, plus flags for the preview button and a pressed mouse button. Both extension methods
 * accept a null result and return true only when a result exists and its Layout is set.
 */
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;

internal sealed class HitTestResult
{
  #region Properties

  /// <summary>
  /// Layout
  /// </summary>
  public BackendLayoutWrapper Layout { get; set; }

  /// <summary>
  /// Is over "preview" button?
  /// </summary>
  public bool OverPreviewButton { get; set; }

  /// <summary>
  /// Is mouse button down?
  /// </summary>
  public bool MouseButtonDown { get; set; }

  #endregion
}

internal static class HitTestResultExtensions
{
  #region Methods

  public static bool IsOnLayout(this HitTestResult one)
  {
    return one?.Layout != null;
  }

  public static bool IsOnAny(this HitTestResult one)
  {
    return one?.Layout != null;
  }

  #endregion
}
