using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelection
{
  public class BaseImageSelectionInfo
  {
    /// <summary>
    /// Store a pointer to further data.
    /// </summary>
    public object Tag { get; set; }

    /// <summary>
    /// The image, we wan't to show in the selection list.
    /// </summary>
    public Image Image { get; set; }

    /// <summary>
    /// False: this entity needs not dispose the image
    /// True: this entity will dispose the image if needed
    /// </summary>
    public bool TakeImageOwnership { get; set; }

    /// <summary>
    /// The tooltip text, that is shown, if the mouse hovers that image.
    /// </summary>
    public string ToolTipText { get; set; }
  }
}
