/*
 * Windows Forms control that previews one image file. The image is scaled to fit, drawn centred at
 * the top, and followed by an optional bold name line and optional grey file details. Initialize
 * loads the file into _originalImage and clears the cached layout and details. checkSizeImage then
 * derives _sizedImage, which fits the padded client area less the height of the name line, and it
 * runs again on every size change. OnPaint draws only from _sizedImage and builds the details text
 * once per Initialize through ImageFileInformationHelper. The control owns both images and
 * disposes them when they are replaced and in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Tools;
using ZetaLongPaths;
using SolsaRel.Skinning;
using SolsaRel.Specialized.AssetManagementImages.ImageList;
using SolsaRel.Specialized.TextTabs;

namespace SolsaRel.Specialized.AssetManagementImages.ImagePreview
{
    public class AssetManagementImagePreviewControl : Control
    {

        /// <summary>
        /// Pixel gap between the image and the name. getTotalNameHeight must reserve this same gap
        /// that OnPaint leaves.
        /// </summary>
        private const int ImgDistance = 7;

        private ImagePreviewInformation _information;

        private Image _originalImage;
        private Image _sizedImage;
        /// <summary>
        /// Control size at which _sizedImage was last built. Initialize resets it to Size.Empty so
        /// the next check rescales.
        /// </summary>
        private Size _lastWindowSize;

        private string _cachedDetails;

        #region Constructors

        public AssetManagementImagePreviewControl()
        {
            // The painting styles are skipped at design time, but the background colour is still
            // set from the skin.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();
            }
            BackColor = SkinHelper.DialogBackgroundColor;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passing null, an empty path or a path to a missing file leaves both images empty, so
        /// OnPaint draws only the background. Refresh repaints the control at once instead of
        /// waiting for a queued paint.
        /// </summary>
        public void Initialize(ImagePreviewInformation information)
        {
            _information = information;
            _cachedDetails = null;
            _lastWindowSize = Size.Empty;

            if (string.IsNullOrEmpty(_information?.ImageFilePath))
            {
                disposeOriginalImage();
                disposeSizedImage();
            }
            else
            {
                disposeOriginalImage();
                disposeSizedImage();

                if (!string.IsNullOrEmpty(_information.ImageFilePath) 
                    && ZlpIOHelper.FileExists(_information.ImageFilePath))
                {
                    disposeOriginalImage();
                    _originalImage = ImageHelper.LoadImage(_information.ImageFilePath);
                    checkSizeImage();
                }
            }

            Refresh();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            TabStop = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            checkSizeImage();
        }

        /// <summary>
        /// Rescales only when the control size has changed or no scaled image exists. For example,
        /// with a name 16 pixels high, the available height shrinks by 7 + 16 = 23. An image larger
        /// than the space in either direction is reduced by ImageScaler; a smaller one is cloned,
        /// so _sizedImage is always a separate object that can be disposed on its own.
        /// </summary>
        private void checkSizeImage()
        {
            if (_originalImage != null)
            {
                Size newSize = Size;
                if (_lastWindowSize != newSize || _sizedImage == null)
                {
                    _lastWindowSize = newSize;
                    Size originalSize = _originalImage.Size;
                    Size availableSize = ClientRectangle.Pad(Padding).Size;
                    availableSize.Height -= getTotalNameHeight();
                    if (originalSize.Width > availableSize.Width || originalSize.Height > availableSize.Height)
                    {
                        disposeSizedImage();
                        _sizedImage = ImageScaler.ReduceSizeProportionally(_originalImage, availableSize.Width, availableSize.Height);
                    }
                    else
                    {
                        disposeSizedImage();
                        _sizedImage = (Image)_originalImage.Clone();
                    }
                }
            }
        }

        /// <summary>
        /// The field is cleared before Dispose is called, so it never refers to a disposed image.
        /// Both helpers follow the same pattern.
        /// </summary>
        private void disposeOriginalImage()
        {
            if (_originalImage != null)
            {
                Image img = _originalImage;
                _originalImage = null;
                img.Dispose();
            }
        }

        private void disposeSizedImage()
        {
            if (_sizedImage != null)
            {
                Image img = _sizedImage;
                _sizedImage = null;
                img.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            disposeOriginalImage();
            disposeSizedImage();
        }

        /// <summary>
        /// Fills only the clipped region with BackColor and does not call the base method; OnPaint
        /// clears the whole surface again anyway.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (SolidBrush br = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(br, e.ClipRectangle);
        }

        /// <summary>
        /// Height reserved below the image for the name line: 0 when there is no name, otherwise
        /// ImgDistance plus the measured height in the bold dialog font.
        /// </summary>
        private int getTotalNameHeight()
        {
            if (string.IsNullOrEmpty(_information?.Name))
                return 0;

            Size nameSize = TextRenderer.MeasureText(_information.Name, SkinHelper.DialogNormalControlBoldFont);
            return ImgDistance + nameSize.Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.Clear(BackColor);

            // A non-null _sizedImage means Initialize ran with information carrying a path, so
            // _information is not null in this block.
            if (_sizedImage != null)
            {
                Size imageSize = _sizedImage.Size;
                Rectangle imageRect = ClientRectangle.Pad(Padding);
                // Centres the image horizontally and aligns it to the top. For example, an area
                // starting at x = 10 and 280 wide holding a 200-wide image gives x = 10 + 40 = 50.
                Rectangle destinationRect = new Rectangle(
                    imageRect.Left + (imageRect.Width - imageSize.Width) / 2,
                    imageRect.Top,
                    imageSize.Width,
                    imageSize.Height);

                e.Graphics.DrawImage(_sizedImage, destinationRect, new Rectangle(Point.Empty, imageSize), GraphicsUnit.Pixel);

                destinationRect.Y += imageSize.Height + ImgDistance;
                // The text area runs from just under the image down to the bottom padding.
                destinationRect.Height = ClientRectangle.Height - destinationRect.Y - Padding.Bottom;

                if (!string.IsNullOrEmpty(_information.Name))
                {
                    Size nameSize = TextRenderer.MeasureText(_information.Name, SkinHelper.DialogNormalControlBoldFont);
                    TextRenderer.DrawText(e.Graphics, _information.Name, SkinHelper.DialogNormalControlBoldFont,
                        destinationRect, SkinHelper.DialogElementTextColor,
                        TextFormatFlags.EndEllipsis
                            | TextFormatFlags.SingleLine
                            | TextFormatFlags.PreserveGraphicsClipping
                            | TextFormatFlags.NoPadding);
                    // The details move below the name by its height plus 5 pixels, a smaller gap
                    // than ImgDistance.
                    destinationRect.Y += nameSize.Height + 5;
                    destinationRect.Height -= nameSize.Height + 5;
                }

                if (_information.ShowDetails)
                {
                    string details = collectIonformation();

                    TextRenderer.DrawText(e.Graphics, details, SkinHelper.DialogNormalControlFont,
                        destinationRect, SkinHelper.GrayedTextColor,
                        TextFormatFlags.EndEllipsis
                            | TextFormatFlags.WordBreak
                            | TextFormatFlags.PreserveGraphicsClipping
                            | TextFormatFlags.NoPadding);
                }
            }
        }

        /// <summary>
        /// The details are built on the first paint after Initialize and reused after that. Type
        /// always comes first, and the dimension, size and date lines are added only when present,
        /// so a missing file shows only its type, for example "JPG". The lines are joined with
        /// Environment.NewLine, which lets the word-break drawing put each on its own line.
        /// </summary>
        private string collectIonformation()
        {
            if (string.IsNullOrEmpty(_cachedDetails))
            {
                ImageFileInformation information = ImageFileInformationHelper.GetInformation(_information.ImageFilePath);
                List<string> list = new List<string> {information.Type};
                if (!string.IsNullOrEmpty(information.Dimensions))
                    list.Add(information.Dimensions);
                if (!string.IsNullOrEmpty(information.Size))
                    list.Add(information.Size);
                if (!string.IsNullOrEmpty(information.Date))
                    list.Add(information.Date);
                _cachedDetails = string.Join(Environment.NewLine, list);
            }

            return _cachedDetails;
        }

        #endregion
    }

}
