/*
 * Replaces a PictureBox image and disposes the previous one, unless it is the very object being
 * set again; a null PictureBox does nothing.
 */
namespace NorvoFen.ImageEditing.UI.Helper.MemoryLeaks
{
    using System.Drawing;
    using System.Windows.Forms;

    public static class PictureBoxMemoryExtensions
    {
        public static void SafeSetImage(this PictureBox pictureBox, Image image)
        {
            if (pictureBox != null)
            {
                var current = pictureBox.Image;
                if (!ReferenceEquals(current, image)) current?.Dispose();
                
                pictureBox.Image = image;
            }
        }
    }
}
