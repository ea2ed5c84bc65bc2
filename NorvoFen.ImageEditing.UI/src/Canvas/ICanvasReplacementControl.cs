using System.Windows.Forms;

namespace NorvoFen.ImageEditing.UI.Canvas
{
    /// <summary>
    /// A control that takes the place of the canvas while an edit runs (see ImageCanvasControl.ReplaceWith).
    /// </summary>
    public interface ICanvasReplacementControl
    {
        Control ReplacementControl { get; }

        bool HasForcedCropZoomSize { get; }
    }
}
