/*
 * Plain holder for the fonts and colours used to paint the tag selection. It has no logic, so
 * fonts stay null and colours stay Color.Empty until a caller assigns them.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions;

public sealed class TagSelectionAppearanceInfos
{
  #region Properties

  public Font RootFont { get; set; }
  public Font ChildFont { get; set; }
  public Font ChildChildFont { get; set; }

  #region Colors

  public Color CanvasBackgroundColor { get; set; }

  public Color TextColorNormal { get; set; }
  public Color TextColorHover { get; set; }
  public Color TextColorSelected { get; set; }

  public Color VerticalSeparatorColor { get; set; }
  public Color SelectedItemOnHorizontalSeparatorColor { get; set; }
  public Color HorizontalSeparatorColor { get; set; }

  #endregion

  #endregion
}
