using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;

public class BaseLayoutInfo
{
  #region Properties

  /// <summary>
  /// Gets or sets a value indicating whether  [show hover button].
  /// </summary>
  public bool ShowHoverButton { get; set; } = true;

  /// <summary>
  /// Gets or sets the text.
  /// </summary>
  public virtual string Text { get; set; }

  /// <summary>
  /// Gets or sets the tool tip text.
  /// </summary>
  public virtual string ToolTipText { get; set; }

  /// <summary>
  /// Gets or sets the image.
  /// </summary>
  public virtual Image PreviewImage { get; set; }

  /// <summary>
  /// Gets or sets the tag.
  /// </summary>
  public object Tag { get; set; }

  /// <summary>
  /// Gets or sets the badge kind.
  /// </summary>
  public BadgeKind BadgeKind { get; set; }

  /// <summary>
  /// Gets or sets a value indicating whether [allow crop].
  /// </summary>
  public bool AllowCrop { get; set; }

  #endregion
}
