/*
 * Picture boxes that draw their image tinted in one colour, which defaults to the theme's normal
 * icon colour. When the image or the colour changes, and once more when the control is created,
 * the current image is redrawn through a DevExpress colour-mapping attribute into a new bitmap,
 * and that bitmap replaces it.
 */
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Specialized.Custom;

namespace SolsaRel.Skinning.CustomPictureBox
{
    public class MySkinnedPictureBox : PictureBox
    {
        private Color _imageColor;
        private Image _tintedImage;

        public MySkinnedPictureBox()
        {
            // Image is still null at this point, so this only stores the colour; tinting happens
            // once an image is assigned.
            ImageColor = SkinHelper.IconNormalColor;
        }

        protected override Padding DefaultMargin => new Padding(0,0,0,0);
	    
        public Color ImageColor
        {
            get => _imageColor;
            set
            {
                _imageColor = value;
                applyColor();
            }
        }

        public new Image Image
        {
            get => base.Image;
            set
            {
                base.Image = value;
                applyColor();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            applyColor();
        }

        private void applyColor()
        {
            // Nothing happens in design mode, with no image, or with an empty or transparent
            // colour. The result goes to base.Image so the Image setter above is not re-entered.
            if (!DesignModeHelper.IsDesignMode && Image != null && ImageColor != Color.Empty && ImageColor != Color.Transparent)
            {
                if (ImageColor != default(Color))
                {
                    var previousTinted = _tintedImage;
                    _tintedImage = ImageColorizingHelper.ColorizeImage(Image, ImageColor);
                    base.Image = _tintedImage;
                    previousTinted?.Dispose();
                }
            }
        }
    }

    public static class ImageColorizingHelper
    {
        public static Image ColorizeImage(Image image, Color color)
        {
            // The result is a new bitmap of the input's size; the input image is not changed, and
            // the caller owns the returned bitmap.
            var resultBitmap = new Bitmap(image.Width, image.Height);
            using (var gr = Graphics.FromImage(resultBitmap))
            {
                var ia = DevExpress.Utils.Drawing.ImageColorizer.GetColoredAttributes(color);
                ScaledImageDrawHelper.DrawImage(gr, image, Padding.Empty, new Rectangle(Point.Empty, image.Size), ia);
            }
            return resultBitmap;
        }
    }
}
