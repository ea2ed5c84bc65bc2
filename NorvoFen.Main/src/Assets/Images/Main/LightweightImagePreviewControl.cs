/*
 * Shows an in-memory image and hides the control when given null, in which case the previous image
 * stays assigned. DisplayImage sets the image, chooses a size mode from its dimensions, then shows
 * the control; exceptions are logged, not thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Logging;

namespace NorvoFen.Main.Assets.Images.Main
{
    public class LightweightImagePreviewControl : PictureBox
    {
        public void DisplayImage(Image image)
        {
            if (image == null)
            {
                Visible = false;
            }
            else
            {
                try
                {
                    Image = image;
                    updateImageSizeMode();
                    Visible = true;
                }
                catch (Exception ex)
                {
                    LogCentral.Current.Error(ex, "Error during displaying in-memory image.");
                }
            }
        }

        private void updateImageSizeMode()
        {
            var image = this.Image;
            if (image != null)
            {
                // Both dimensions must be strictly smaller than the control to center unscaled:
                // 100x50 in a 200x200 box centers, while 300x50 or 200x50 zooms.
                if (image.Width < this.Width && image.Height < this.Height)
                {
                    SizeMode = PictureBoxSizeMode.CenterImage;
                }
                else
                {
                    SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
        }
    }
}
