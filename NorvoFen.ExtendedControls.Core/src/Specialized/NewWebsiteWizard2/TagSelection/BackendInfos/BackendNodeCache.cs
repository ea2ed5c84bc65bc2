using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos;

internal sealed class BackendNodeCache
{
  #region Properties

  /// <summary>
  /// Gets or sets the client rectangle.
  /// </summary>
  public Rectangle ClientRectangle { get; set; }

  /// <summary>
  /// Gets or sets the arrow rectangle.
  /// </summary>
  public Rectangle ArrowRect { get; set; }

  /// <summary>
  /// Gets or sets the text rectangle.
  /// </summary>
  public Rectangle TextRect { get; set; }

  /// <summary>
  /// Gets or sets the info icon rectangle.
  /// </summary>
  public Rectangle InfoIconRect { get; set; }

  /// <summary>
  /// Gets or sets the selection offset y.
  /// </summary>
  public float SelectionOffsetY { get; set; }

  #endregion
}
