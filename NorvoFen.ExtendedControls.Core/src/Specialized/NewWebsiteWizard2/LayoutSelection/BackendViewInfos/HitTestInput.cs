/*
 * Bundles the inputs for a layout hit test: a point, the wrapped layouts and a client width. Being
 * a struct, it is copied whenever it is assigned or passed.
 */
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;

internal struct HitTestInput
{
  #region Properties

  /// <summary>
  /// Location
  /// </summary>
  public Point Location { get; set; }

  /// <summary>
  /// Infos
  /// </summary>
  public BackendLayoutWrapper[] Infos { get; set; }

  /// <summary>
  /// Client Width
  /// </summary>
  public int ClientWidth { get; set; }

  #endregion
}
