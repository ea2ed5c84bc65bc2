/*
 * Holds the colors and font for drawing the image editor: a background and unselected line color,
 * then text and background colors for each item state, normal or selected, with or without hover.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor
{
  public class MyImageEditorAppearanceInfo
  {
    public Color BackgroundColor { get; set; }
    public Color LineColorUnselected { get; set; }

    public Font Font { get; set; }

    public Color NormalItemTextColor { get; set; }
    public Color NormalItemBackgroundColor { get; set; }

    public Color SelectedItemTextColor { get; set; }
    public Color SelectedItemBackgroundColor { get; set; }

    public Color NormalHoverItemTextColor { get; set; }
    public Color NormalHoverItemBackgroundColor { get; set; }

    public Color SelectedHoverItemTextColor { get; set; }
    public Color SelectedHoverItemBackgroundColor { get; set; }
  }
}
