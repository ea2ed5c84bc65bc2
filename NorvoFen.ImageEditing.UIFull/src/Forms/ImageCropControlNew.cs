using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ImageEditing.UI.Special.ZoomPanControl;

namespace NorvoFen.ImageEditing.UIFull.Forms
{
    /// <summary>
    /// Frames a zoom/pan canvas: the caller loads the picture and the wanted crop size into
    /// <see cref="Canvas"/>, the user zooms and pans it, and the canvas saves the cropped picture.
    /// </summary>
    public class ImageCropControlNew : UserControl, ISupportInitialize
    {
        public ImageCropControlNew()
        {
            Canvas = new ZoomPanCanvas { Dock = DockStyle.Fill, Name = "canvas" };
            Controls.Add(Canvas);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ZoomPanCanvas Canvas { get; }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }
    }
}
