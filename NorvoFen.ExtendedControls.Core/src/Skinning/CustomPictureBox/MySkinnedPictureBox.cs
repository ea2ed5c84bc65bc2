/*
 * A PictureBox that replaces its Image with a copy tinted in ImageColor whenever the color or
 * image is set and when the control is created. Because the tinted copy becomes base.Image, each
 * later application tints the already tinted bitmap rather than the original one.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox {
    using System.Drawing;
    using System.Windows.Forms;
    using EltaTor.Tools.Imaging;
    /// <summary>
    /// PictureBox that can dynamically adjust the colors of its Image
    /// </summary>
    public class MySkinnedPictureBox : PictureBox {

        public MySkinnedPictureBox() {
            // In the designer the default skin icon color is not assigned.
            if ( DesignModeHelper.IsDesignMode )
                return;
            this.ImageColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.IconNormalColor;
        }

        /// <inheritdoc />
        protected override Padding DefaultMargin => new Padding(0,0,0,0);


        private Color _imageColor;
        private Image _tintedImage;

        /// <summary>
        /// The current colors that are applied to the Image of this PictureBox.
        /// <br/>
        /// It is only ensured that this works well if this value is set <b>after</b> an original Image is set.<br/>
        /// If the original Image is set after the <see cref="ImageColor"/> value is set, the Image may be incorrectly colorized.<br/>
        /// 
        /// </summary>
        public Color ImageColor {
            get => this._imageColor;
            set {
                this._imageColor = value;
                this.applyColor();
            }
        }
        

        /// <summary>
        /// The Image of this PictureBox
        /// </summary>
        public new Image Image {
            get => base.Image;
            set {
                // The image is stored first, so applyColor works on the newly assigned bitmap.
                base.Image = value;
                this.applyColor();
            }
        }

        /// <inheritdoc />
        protected override void OnCreateControl() {
            base.OnCreateControl();
            // Applying again on creation tints the current image once more with the current color.
            this.applyColor();
        }

        /// <summary>
        /// Applies the <see cref="ImageColor"/> to the current <see cref="Image"/>.
        /// </summary>
        private void applyColor() {
            if (DesignModeHelper.IsDesignMode)
                return;
            // No image, or an empty or transparent color, leaves the image untouched.
            if (this.Image == null || this.ImageColor == Color.Empty || this.ImageColor == Color.Transparent)
                return;
            if (this.ImageColor == Color.Empty)
                return; // Keep images with no color selected
            // Assigning base.Image directly bypasses the Image setter, so this does not call
            // applyColor again.
            var previousTinted = this._tintedImage;
            this._tintedImage = ImageColorizingHelper.ColorizeImage(this.Image, this.ImageColor);
            base.Image = this._tintedImage;
            previousTinted?.Dispose();
        }
    }
}
