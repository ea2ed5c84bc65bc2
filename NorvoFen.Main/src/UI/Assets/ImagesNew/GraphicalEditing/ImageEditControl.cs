/*
 * A Windows Forms user control for editing a single image file. It loads the image from
 * ImageFilePath, offers editing commands (resize, crop, blur, sharpen, greyscale, brightness,
 * contrast, rotate, flip), zooms the view, and writes the result back through saveImage. All edits
 * work on the full-resolution _realImage. updateDisplayImageFromRealImage derives a zoom-scaled
 * copy from it, caches that copy, and clones it into the picture box image, where the crop overlay
 * is drawn. Most edit commands cancel cropping, snapshot the image into a one-level undo buffer,
 * replace _realImage through ImageManipulations.AssignImage, rebuild the display and refresh UI
 * state. The Can* properties report which commands apply, and DoUpdateUI forwards refreshes to the
 * parent through NeedUpdateUI. On Load the control restores the persisted zoom and hooks the
 * parent form's Closing and Disposed events, which persist state and free the images.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;

using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Persistance;

using NorvoFen.Applets.Sys.Code;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.Styles;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Sys;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.UI.Assets.ImagesNew;
using NorvoFen.DesktopDesigner.Sys.ContentTypes;

#endregion

namespace NorvoFen.Main.UI.Assets.ImagesNew.GraphicalEditing
{
    public partial class ImageEditControl:DevExpressXtraUserControlBase
    {
        #region Variables

        /// <summary>
        /// Ascending zoom steps used by PerformZoomIn and PerformZoomOut. Those methods move only
        /// when ZoomFactor equals an entry exactly, so a zoom value not in this list (for example a
        /// persisted 0.7) leaves the zoom unchanged.
        /// </summary>
        private readonly double[] _availableZoomFactors =
            {
                MinAvailableZoomFactor,
                0.2,
                0.4,
                0.5,
                0.8,
                0.9,
                1,
                1.5,
                2,
                3,
                MaxAvailableZoomFactor
            };
        /// <summary>
        /// Scale from real-image pixels to display pixels; 1 shows the image one to one.
        /// </summary>
        private double _zoomFactor = 1;

        /// <summary>
        /// Index into HitTestBorderRectangles of the crop handle being dragged, or -1 while no
        /// handle is held; set on mouse down and reset on mouse up.
        /// </summary>
        private int _mouseDragIndex = -1;

        /// <summary>
        /// Cursor for each hit-test index, in the same order as HitTestBorderRectangles: corners
        /// top-left, top-right, bottom-left, bottom-right, then the top, right, bottom and left
        /// edges. For example, index 1 (top-right corner) gets the diagonal SizeNESW cursor.
        /// </summary>
        private readonly Cursor[] _cropCursors =
            {
                Cursors.SizeNWSE,
                Cursors.SizeNESW,
                Cursors.SizeNESW,
                Cursors.SizeNWSE,
                Cursors.SizeNS,
                Cursors.SizeWE,
                Cursors.SizeNS,
                Cursors.SizeWE
            };
        /// <summary>
        /// Full-resolution image that every edit is applied to and that saveImage writes out; both
        /// display images are derived from it.
        /// </summary>
        private Image _realImage;
        /// <summary>
        /// Zoom-scaled copy of _realImage, kept so that redraws at an unchanged zoom without force
        /// (crop dragging) reuse it instead of rescaling.
        /// </summary>
        private Image _displayImageOriginal;
        /// <summary>
        /// One-level snapshot taken by FillUndoBuffer; null means there is nothing to undo.
        /// </summary>
        private Image _undoImage;
        /// <summary>
        /// Image shown in pictureBox: a fresh clone of _displayImageOriginal with the crop overlay
        /// drawn on it, so the overlay never reaches the cached scaled copy.
        /// </summary>
        private Image _displayImage;
        /// <summary>
        /// Untouched copy of _realImage while the custom resize dialog is open; previews are
        /// rescaled from it and it is put back into _realImage when the dialog closes.
        /// </summary>
        private Image _saveRealImage;
        private const double MinAvailableZoomFactor = 0.1;
        private const double MaxAvailableZoomFactor = 5.0;

        #endregion

        #region Construction/destruction

        public ImageEditControl()
        {
            InitializeComponent();
        }

        public double ZoomFactor
        {
            get
            {
                return _zoomFactor;
            }
            set
            {
                // The setter does no clamping or snapping to _availableZoomFactors; any value is
                // accepted and the display is rebuilt at once.
                _zoomFactor = value;

                updateDisplayImageFromRealImage(true);
            }
        }

        #endregion

        #region Private Event Handler Methods

        /// <summary>
        /// Rebuilds the displayed image from _realImage. The scaled copy is recomputed only when
        /// none exists, the zoom differs from the zoom it was built with, or force is true. It is
        /// then cloned into _displayImage and, while cropping, the overlay is drawn on the clone.
        /// With no real image the picture box is cleared.
        /// </summary>
        private void updateDisplayImageFromRealImage(bool force)
        {
            if (_realImage != null)
            {
                if (_displayImageOriginal == null || _previousZoomFactor != ZoomFactor || force)
                {
                    // Target size is truncated: a 1000x750 image at zoom 0.4 becomes 400x300, and
                    // at 0.1 a 5x5 image becomes 0x0.
                    _displayImageOriginal =
                        ImageScaler.PixelScaleImage(_realImage,
                                                        (int) (_realImage.Width*ZoomFactor),
                                                        (int) (_realImage.Height*ZoomFactor));

                    _previousZoomFactor = ZoomFactor;
                }

                // Cloning gives each redraw a clean scaled image, so overlays from earlier mouse
                // moves do not pile up.
                ImageManipulations.AssignImage(ref _displayImage, _displayImageOriginal.Clone() as Image);

                if (IsCroppingActive)
                {
                    DrawCropRectangle();
                }
            }
            else
            {
                _displayImage = null;
            }

            pictureBox.Image = _displayImage;

            if (force)
            {
                // Forced rebuilds can change the image size, so the picture box is resized to
                // match through the panel's size handler.
                PicturePanel_SizeChanged(null, null);
            }

            // make sure that these large images get garbage collected _now_
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Draws the crop frame onto _displayImage, which must already be set. It draws a black
        /// outline with cyan lines one pixel outside and one pixel inside it, then an 8x8 cyan
        /// handle with a one-pixel black rim centred on each corner.
        /// </summary>
        private void DrawCropRectangle()
        {
            using (var graphics = Graphics.FromImage(_displayImage))
            {
                var rc = DisplayCropRectangle;

                var penBlack = Pens.Black;
                var penCyan = Pens.Cyan;
                graphics.DrawRectangle(penBlack, rc);
                rc.Inflate(1, 1);
                graphics.DrawRectangle(penCyan, rc);
                // The rectangle was grown by 1 above, so shrinking by 2 leaves it one pixel inside
                // the black outline.
                rc.Inflate(-2, -2);
                graphics.DrawRectangle(penCyan, rc);

                var brushBlack = Brushes.Black;
                var brushCyan = Brushes.Cyan;
                var rcCorner = new Rectangle(0, 0, 8, 8);

                // Inflate changed rc above, so the unmodified display rectangle is fetched again
                // for the handles.
                rc = DisplayCropRectangle;
                var rcDraw = rcCorner;
                // Offsetting by -4 centres the 8x8 handle on the corner point. This matches the
                // corner regions in HitTestBorderRectangles, so the two places must change
                // together.
                rcDraw.Offset(rc.Left - 4, rc.Top - 4);
                rcDraw.Inflate(1, 1);
                graphics.FillRectangle(brushBlack, rcDraw);
                rcDraw.Inflate(-1, -1);
                graphics.FillRectangle(brushCyan, rcDraw);

                rcDraw = rcCorner;
                rcDraw.Offset(rc.Right - 4, rc.Top - 4);
                rcDraw.Inflate(1, 1);
                graphics.FillRectangle(brushBlack, rcDraw);
                rcDraw.Inflate(-1, -1);
                graphics.FillRectangle(brushCyan, rcDraw);

                rcDraw = rcCorner;
                rcDraw.Offset(rc.Left - 4, rc.Bottom - 4);
                rcDraw.Inflate(1, 1);
                graphics.FillRectangle(brushBlack, rcDraw);
                rcDraw.Inflate(-1, -1);
                graphics.FillRectangle(brushCyan, rcDraw);

                rcDraw = rcCorner;
                rcDraw.Offset(rc.Right - 4, rc.Bottom - 4);
                rcDraw.Inflate(1, 1);
                graphics.FillRectangle(brushBlack, rcDraw);
                rcDraw.Inflate(-1, -1);
                graphics.FillRectangle(brushCyan, rcDraw);
            }
        }

        /// <summary>
        /// Set only by StartCropping and cleared by CancelCropping and FinishCropping.
        /// </summary>
        private bool _isCroppingActive;

        private bool IsCroppingActive
        {
            get
            {
                return _isCroppingActive;
            }
        }

        #endregion

        #region Editing operations

        public bool CanUndoEditing
        {
            get
            {
                // FillUndoBuffer sets this and UndoLastOperation clears it, so only one step can
                // be undone.
                return _undoImage != null;
            }
        }

        public bool CanResetImage
        {
            get
            {
                return _realImage != null;
            }
        }

        /// <summary>
        /// The thresholds match the target widths in the PerformResize methods, which only shrink;
        /// for example, a 700-pixel-wide image allows Small but not Normal or Large.
        /// </summary>
        public bool CanResizeSmall
        {
            get
            {
                return _realImage != null && _realImage.Width > 640;
            }
        }

        public bool CanResizeNormal
        {
            get
            {
                return _realImage != null && _realImage.Width > 800;
            }
        }

        public bool CanResizeLarge
        {
            get
            {
                return _realImage != null && _realImage.Width > 1024;
            }
        }

        public bool CanResizeCustom
        {
            get
            {
                return _realImage != null;
            }
        }

        public bool CanCrop
        {
            get
            {
                return true;
            }
        }

        public bool CanBlur
        {
            get
            {
                return true;
            }
        }

        public bool CanSharpen
        {
            get
            {
                return true;
            }
        }

        public bool CanGrayscale
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Contrast limits and the running factor. The factor is used only to enable the increase
        /// and decrease commands. Each step applies a fixed factor of 1 ± 0.1 to the already
        /// adjusted image rather than the running total.
        /// </summary>
        private readonly float _minimumContrastFactor = 0.1f;
        private readonly float _maximumContrastFactor = 5;
        private readonly float _stepContrastFactor = 0.1f;
        private float _currentContrastFactor = 1;
        const float _defaultContrastFactor = 1;

        public bool CanIncreaseContrast
        {
            get
            {
                return _currentContrastFactor < _maximumContrastFactor;
            }
        }

        public bool CanDecreaseContrast
        {
            get
            {
                return _currentContrastFactor > _minimumContrastFactor;
            }
        }

        /// <summary>
        /// Brightness limits and the running offset, used like the contrast fields: the running
        /// value gates the commands, and each step applies a fixed offset of ±0.1 to the current
        /// image.
        /// </summary>
        private readonly float _minimumBrightnessFactor = -1;
        private readonly float _maximumBrightnessFactor = 1;
        private readonly float _stepBrightnessFactor = 0.1f;
        private float _currentBrightnessFactor = 0;
        const float _defaultBrightnessFactor = 0;

        public bool CanIncreaseBrightness
        {
            get
            {
                return _currentBrightnessFactor < _maximumBrightnessFactor;
            }
        }

        public bool CanDecreaseBrightness
        {
            get
            {
                return _currentBrightnessFactor > _minimumBrightnessFactor;
            }
        }

        public bool CanZoomIn
        {
            // Compares against the list ends, so it stays true for an off-list zoom that
            // PerformZoomIn cannot step from.
            get { return this.ZoomFactor < MaxAvailableZoomFactor; }
        }

        public bool CanZoom100Percent
        {
            get { return this.ZoomFactor != 1; }
        }

        public bool CanZoomOut
        {
            get { return this.ZoomFactor > MinAvailableZoomFactor; }
        }
        public bool CanRotateClockwise
        {
            get
            {
                return true;
            }
        }

        public bool CanRotateAntiClockwise
        {
            get
            {
                return true;
            }
        }

        public bool CanFlipHorizontally
        {
            get
            {
                return true;
            }
        }

        public bool CanFlipVertically
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Event data carrying the UpdateUIInformation passed to NeedUpdateUI. Subscribers receive
        /// it as EventArgs and cast to read Information; the class is internal, so only code in
        /// this assembly can do that cast.
        /// </summary>
        internal class imageEditNotifyNeedUpdateUIEventArgs : EventArgs
        {
            public UpdateUIInformation Information { get; internal set; }
        }

        /// <summary>
        /// Handles a UI refresh only when the controller accepts it, then forwards it to
        /// NeedUpdateUI subscribers unless _realImage and _undoImage are the same reference, as
        /// when both are null.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // evtl. propagiere das Update-Ereignis zum übergeordneten Control
                if (!ReferenceEquals(_realImage, _undoImage))
                    notifyNeedUpdateUI(information);
            }
        }

        /// <summary>
        /// Crop mode is left first so its overlay and flag do not survive the swap. If there is no
        /// snapshot, _realImage becomes null and the view is cleared; CanUndoEditing reports this
        /// case.
        /// </summary>
        public void PerformUndoEditing()
        {
            CancelCropping();
            UndoLastOperation();

            PerformUpdateUI();
        }

        /// <summary>
        /// Needs a loaded image, since _realImage.Width is read unchecked; CanResizeSmall gates
        /// this. The undo snapshot is taken even when the width is already at most 640, in which
        /// case the image is left as it is.
        /// </summary>
        public void PerformResizeSmall()
        {
            CancelCropping();
            FillUndoBuffer();

            if (_realImage.Width > 640)
            {
                ImageManipulations.AssignImage(ref _realImage, ImageScaler.ReducePixelSizeProportionallyX(_realImage, 640));
                updateDisplayImageFromRealImage(true);
            }

            PerformUpdateUI();
        }

        public void PerformResizeNormal()
        {
            CancelCropping();
            FillUndoBuffer();

            if (_realImage.Width > 800)
            {
                ImageManipulations.AssignImage(ref _realImage, ImageScaler.ReducePixelSizeProportionallyX(_realImage, 800));
                updateDisplayImageFromRealImage(true);
            }

            PerformUpdateUI();
        }

        public void PerformResizeLarge()
        {
            CancelCropping();
            FillUndoBuffer();

            if (_realImage.Width > 1024)
            {
                ImageManipulations.AssignImage(ref _realImage, ImageScaler.ReducePixelSizeProportionallyX(_realImage, 1024));
                updateDisplayImageFromRealImage(true);
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Opens the custom scale dialog. While it is open, dialog_PreviewScale keeps replacing
        /// _realImage with previews built from _saveRealImage. The finally block puts the untouched
        /// copy back even if ShowDialog throws; on OK the dialog's image then replaces it. Both
        /// outcomes rebuild the display so no preview stays on screen.
        /// </summary>
        public void PerformResizeCustom()
        {
            CancelCropping();
            FillUndoBuffer();

            using (var dialog = new EditImageScaleForm())
            {
                dialog.Image = _realImage;

                ImageManipulations.AssignImage(ref _saveRealImage, _realImage.Clone() as Image);

                DialogResult result;

                try
                {
                    // The handler is attached before ShowDialog so that previews run while the
                    // modal dialog is up.
                    dialog.PreviewScale += dialog_PreviewScale;
                    result = dialog.ShowDialog(this);
                }
                finally
                {

                    ImageManipulations.AssignImage(ref _realImage, _saveRealImage.Clone() as Image);
                }

                if (result == DialogResult.OK)
                {
                    ImageManipulations.AssignImage(ref _realImage, dialog.Image);
                    updateDisplayImageFromRealImage(true);
                }
                else
                {
                    updateDisplayImageFromRealImage(true);
                }
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Previews are always scaled from a clone of the saved copy, so repeated previews do not
        /// compound loss, and each side is at least 2 pixels.
        /// </summary>
        private void dialog_PreviewScale(object sender, EditImageScaleForm.PreviewScaleEventArgs e)
        {
            ImageManipulations.AssignImage(ref _realImage, ImageScaler.ReducePixelSizeProportionally(_saveRealImage.Clone() as Image, Math.Max(2, e.Width), Math.Max(2, e.Height)));
            updateDisplayImageFromRealImage(true);
        }

        /// <summary>
        /// Acts as a toggle: the first call enters crop mode with a default rectangle, and the next
        /// call crops the image to the current rectangle.
        /// </summary>
        public void PerformCrop()
        {
            if (IsCroppingActive)
            {
                FinishCropping();
            }
            else
            {
                StartCropping();
            }

            PerformUpdateUI();
        }

        public void PerformSharpen()
        {
            CancelCropping();
            FillUndoBuffer();

            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.SharpenImage(_realImage));
            updateDisplayImageFromRealImage(true);

            PerformUpdateUI();
        }

        public void PerformIncreaseBrightness()
        {
            CancelCropping();
            FillUndoBuffer();

            // The running offset only gates the commands; the image receives a fixed +0.1 step
            // each time.
            _currentBrightnessFactor += _stepBrightnessFactor;
            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.AdjustImageBrightnessLevel(_realImage, _defaultBrightnessFactor + _stepBrightnessFactor));
            updateDisplayImageFromRealImage(true);

            PerformUpdateUI();
        }

        public void PerformDecreaseBrightness()
        {
            CancelCropping();
            FillUndoBuffer();

            _currentBrightnessFactor -= _stepBrightnessFactor;
            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.AdjustImageBrightnessLevel(_realImage, _defaultBrightnessFactor - _stepBrightnessFactor));
            updateDisplayImageFromRealImage(true);

            PerformUpdateUI();
        }

        public void PerformBlur()
        {
            CancelCropping();
            FillUndoBuffer();

            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.SmoothImage(_realImage));
            updateDisplayImageFromRealImage(true);

            PerformUpdateUI();
        }

        public void PerformIncreaseContrast()
        {
            CancelCropping();
            FillUndoBuffer();

            _currentContrastFactor += _stepContrastFactor;
            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.AdjustImageContrastLevel(_realImage, _defaultContrastFactor + _stepContrastFactor));
            updateDisplayImageFromRealImage(true);

            PerformUpdateUI();
        }

        public void PerformDecreaseContrast()
        {
            CancelCropping();
            FillUndoBuffer();

            _currentContrastFactor -= _stepContrastFactor;
            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.AdjustImageContrastLevel(_realImage, _defaultContrastFactor - _stepContrastFactor));
            updateDisplayImageFromRealImage(true);

            PerformUpdateUI();
        }

        public void PerformGreyscale()
        {
            CancelCropping();
            FillUndoBuffer();

            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.GrayscaleImage(_realImage));
            updateDisplayImageFromRealImage(true);

            PerformUpdateUI();
        }

        /// <summary>
        /// Reloads the file from disk, dropping all edits. The snapshot taken first lets the reset
        /// itself be undone.
        /// </summary>
        public void PerformResetImage()
        {
            CancelCropping();
            FillUndoBuffer();

            ReloadImage();

            PerformUpdateUI();
        }

        /// <summary>
        /// The loop stops one entry short of the end so index + 1 stays in range. For example, a
        /// zoom of 1 becomes 1.5, and at 5.0 no step follows so nothing changes.
        /// </summary>
        public void PerformZoomIn()
        {
            this.CancelCropping();

            for (int index = 0; index < this._availableZoomFactors.Length - 1; index++)
            {
                if (this._availableZoomFactors[index] == this.ZoomFactor)
                {
                    this.ZoomFactor = this._availableZoomFactors[index + 1];
                    break;
                }
            }

            this.PerformUpdateUI();
        }

        public void PerformZoom100Percent()
        {
            if (!this.DesignMode)
            {
                this.CancelCropping();

                this.ZoomFactor = 1;

                this.PerformUpdateUI();
            }
        }

        public void PerformZoomOut()
        {
            this.CancelCropping();

            // Starts at index 1 so index - 1 stays in range; for example, a zoom of 0.2 becomes
            // 0.1.
            for (int index = 1; index < this._availableZoomFactors.Length; index++)
            {
                if (this._availableZoomFactors[index] == this.ZoomFactor)
                {
                    this.ZoomFactor = this._availableZoomFactors[index - 1];
                    break;
                }
            }

            this.PerformUpdateUI();
        }

        #endregion

        #region Private Event Handler Methods

        /// <summary>
        /// Makes the picture box at least as large as the panel's client area and as large as the
        /// image, so the panel scrolls for big images. For example, a 500x400 panel and an 800x300
        /// image give an 800x400 box. The view then returns to the top-left.
        /// </summary>
        private void PicturePanel_SizeChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (_displayImage == null)
                {
                    pictureBox.Width = this.PicturePanel.ClientRectangle.Width;
                    pictureBox.Height = this.PicturePanel.ClientRectangle.Height;
                }
                else
                {
                    pictureBox.Width = (_displayImage.Width > this.PicturePanel.ClientRectangle.Width)
                                           ? _displayImage.Width
                                           : this.PicturePanel.ClientRectangle.Width;
                    pictureBox.Height = (_displayImage.Height > this.PicturePanel.ClientRectangle.Height)
                                            ? _displayImage.Height
                                            : this.PicturePanel.ClientRectangle.Height;
                }

                PicturePanel.ScrollControlIntoView(pictureBox);
                PicturePanel.AutoScrollPosition = new Point(0, 0);
            }
        }

        /// <summary>
        /// Loads _realImage from ImageFilePath when the file exists and resets brightness and
        /// contrast to their defaults, since a freshly loaded image carries no adjustments.
        /// Otherwise the current image stays. The picture box size and UI state are refreshed in
        /// both cases.
        /// </summary>
        private void ReloadImage()
        {
            if (ImageFilePath != null && File.Exists(ImageFilePath))
            {
                ImageManipulations.AssignImage(ref _realImage, ImageHelper.LoadImage(ImageFilePath));
                updateDisplayImageFromRealImage(true);

                pictureBox.Image = _displayImage;

                _currentContrastFactor = _defaultContrastFactor;
                _currentBrightnessFactor = _defaultBrightnessFactor;
            }

            PicturePanel_SizeChanged(null, null);

            PerformUpdateUI();
        }

        /// <summary>
        /// Must be set before the control loads; saveImage replaces it with the path that
        /// ImageHelper.SaveImage returns.
        /// </summary>
        public string ImageFilePath{get;set;}

        /// <summary>
        /// An active crop selection is applied before saving, so the saved image matches what the
        /// user has framed.
        /// </summary>
        public void CheckSaveImage()
        {
            if (!DesignMode)
            {
                if (IsCroppingActive)
                {
                    FinishCropping();
                }

                saveImage();
            }
        }

        private void saveImage()
        {
            if (_realImage != null && ImageFilePath != null)
            {
                ImageFilePath = ImageHelper.SaveImage(_realImage, ImageFilePath);
            }
        }

        /// <summary>
        /// Zoom that _displayImageOriginal was built with; updateDisplayImageFromRealImage compares
        /// it with ZoomFactor to detect a change.
        /// </summary>
        double _previousZoomFactor;

        #endregion

        #region form events

        /// <summary>
        /// The image is loaded first, so setting the restored zoom rebuilds the display from it.
        /// The key "EditImageDialog.ZoomFactor" is shared with form_Closing.
        /// </summary>
        private void ImageEditControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                ReloadImage();

                this.ZoomFactor = ConvertHelper.ToDouble(PersistanceHelper.RestoreValue("EditImageDialog.ZoomFactor", this.ZoomFactor));

                var form = this.FindForm();
                if (form != null)
                {
                    form.Closing += form_Closing;
                    form.Disposed += form_Disposed;
                }
            }
        }

        void form_Disposed(object sender, EventArgs e)
        {
            FreeResources();
        }

        /// <summary>
        /// Persists the control state and zoom, then frees the images. form_Disposed also calls
        /// FreeResources, so the release can run twice.
        /// </summary>
        void form_Closing(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            if (!DesignMode)
            {
                PersistanceHelper.SaveState(this);
                PersistanceHelper.SaveValue("EditImageDialog.ZoomFactor", this.ZoomFactor);

                FreeResources();
            }
        }

        /// <summary>
        /// Releases all five image fields through ImageManipulations.CheckDispose and then forces a
        /// garbage collection.
        /// </summary>
        private void FreeResources()
        {
            ImageManipulations.CheckDispose(ref _realImage);
            ImageManipulations.CheckDispose(ref _undoImage);
            ImageManipulations.CheckDispose(ref _displayImageOriginal);
            ImageManipulations.CheckDispose(ref _displayImage);
            ImageManipulations.CheckDispose(ref _saveRealImage);

            // make sure that these large images get garbage collected _now_
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion

        #region Cropping

        /// <summary>
        /// Records which handle was pressed; -1 when the press misses every handle, so later mouse
        /// moves leave the rectangle alone.
        /// </summary>
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && IsCroppingActive)
            {
                _mouseDragIndex = CropHitTest(new Point(e.X, e.Y));
            }
        }

        private void PictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (!this.DesignMode && IsCroppingActive && _mouseDragIndex < 0)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Crop rectangle in real-image pixel coordinates; dragging keeps it within the image
        /// bounds.
        /// </summary>
        Rectangle _realCropRectangle;

        /// <summary>
        /// Converts the crop rectangle to display pixels by scaling position and size separately
        /// with truncation. For example, (50,40,900,670) at zoom 0.5 becomes (25,20,450,335).
        /// </summary>
        private Rectangle DisplayCropRectangle
        {
            get
            {
                var realPoint = new Point(_realCropRectangle.Left, _realCropRectangle.Top);
                var realSize = new Point(_realCropRectangle.Width, _realCropRectangle.Height);

                var displayPoint = TranslateRealPointToDisplayPoint(realPoint);
                var displaySize = TranslateRealPointToDisplayPoint(realSize);

                return new Rectangle(displayPoint.X, displayPoint.Y, displaySize.X, displaySize.Y);
            }
        }

        /// <summary>
        /// Eight hit regions in display coordinates, indexed the same as _cropCursors and the
        /// switch in PictureBox_MouseMove. The 8x8 corners come first and win where they overlap
        /// the edge strips, because CropHitTest takes the first match. Each edge strip is 8 pixels
        /// thick and spans the whole side plus 4 pixels past each end.
        /// </summary>
        private IEnumerable<Rectangle> HitTestBorderRectangles
        {
            get
            {
                var displayRectangle = DisplayCropRectangle;
                return new List<Rectangle>(8) {
                                           new Rectangle(displayRectangle.Left - 4, displayRectangle.Top - 4, 8, 8),
                                           new Rectangle(displayRectangle.Right - 4, displayRectangle.Top - 4, 8, 8),
                                           new Rectangle(displayRectangle.Left - 4, displayRectangle.Bottom - 4, 8, 8),
                                           new Rectangle(displayRectangle.Right - 4, displayRectangle.Bottom - 4, 8, 8),

                                           new Rectangle(displayRectangle.Left - 4, displayRectangle.Top - 4, displayRectangle.Width + 8, 8),
                                           new Rectangle(displayRectangle.Right - 4, displayRectangle.Top - 4, 8, displayRectangle.Height + 8),
                                           new Rectangle(displayRectangle.Left - 4, displayRectangle.Bottom - 4, displayRectangle.Width + 8, 8),
                                           new Rectangle(displayRectangle.Left - 4, displayRectangle.Top - 4, 8, displayRectangle.Height + 8),
                                       };
            }
        }

        public bool CanCancelCrop
        {
            get
            {
                return IsCroppingActive;
            }
        }

        /// <summary>
        /// Returns the index of the first region that contains the point, or -1 if none does.
        /// </summary>
        private int CropHitTest(Point p)
        {
            int index = 0;
            foreach (var rectangle in HitTestBorderRectangles)
            {
                if (rectangle.Contains(p))
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// With no button held, this only picks the cursor for the handle under the pointer. While
        /// a handle is dragged, it converts the pointer to real-image coordinates, moves the edges
        /// that handle controls, and then normalises the result: an inverted rectangle is fixed
        /// first, then the edges are clamped to the image. Afterwards it redraws the overlay.
        /// </summary>
        private void PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode && IsCroppingActive)
            {
                var p = new Point(e.X, e.Y);
                var hitIndex = CropHitTest(p);

                if (e.Button == MouseButtons.None)
                {
                    this.Cursor = (hitIndex >= 0) ? _cropCursors[hitIndex] : Cursors.Default;
                }
                else if (_mouseDragIndex >= 0)
                {
                    var cropRect = _realCropRectangle;

                    // Display pixels are divided by the zoom and truncated; for example, at zoom
                    // 0.5 a pointer at x = 301 maps to real x = 602.
                    var relX = (int) (e.X/ZoomFactor);
                    var relY = (int) (e.Y/ZoomFactor);

                    int minX = cropRect.Left;
                    int minY = cropRect.Top;
                    int maxX = cropRect.Right;
                    int maxY = cropRect.Bottom;

                    switch (_mouseDragIndex)
                    {
                        case 0:
                            minX = relX;
                            minY = relY;
                            break;
                        case 1:
                            maxX = relX;
                            minY = relY;
                            break;
                        case 2:
                            minX = relX;
                            maxY = relY;
                            break;
                        case 3:
                            maxX = relX;
                            maxY = relY;
                            break;
                        case 4:
                            minY = relY;
                            break;
                        case 5:
                            maxX = relX;
                            break;
                        case 6:
                            maxY = relY;
                            break;
                        case 7:
                            minX = relX;
                            break;
                    }

                    // When an edge is dragged past the opposite one, the far edge is placed one
                    // pixel beyond it. For example, minX 300 and maxX 250 give maxX 301, a width
                    // of 1.
                    if (maxX < minX)
                        maxX = minX + 1;

                    if (maxY < minY)
                        maxY = minY + 1;

                    if (minX < 0)
                        minX = 0;

                    if (minY < 0)
                        minY = 0;

                    // _realImage is non-null here because StartCropping returns early without an
                    // image.
                    if (maxX > _realImage.Width)
                        maxX = _realImage.Width;

                    if (maxY > _realImage.Height)
                        maxY = _realImage.Height;

                    _realCropRectangle = new Rectangle(minX, minY, maxX - minX, maxY - minY);

                    // Without force, the cached scaled image is reused at the same zoom and only
                    // the overlay is redrawn, so mouse moves do not trigger a rescale.
                    updateDisplayImageFromRealImage(false);
                }
            }
        }

        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsCroppingActive)
            {
                _mouseDragIndex = -1;
            }
        }

        /// <summary>
        /// While cropping, Escape cancels and Enter applies the crop. It returns true only for
        /// those two keys; any other key returns false but still refreshes the UI state. In design
        /// mode it always returns false.
        /// </summary>
        public bool HandleKeyDown(Keys keyCode)
        {
            if (!this.DesignMode)
            {
                bool handled = false;

                if (IsCroppingActive)
                {
                    if (keyCode == Keys.Escape)
                    {
                        CancelCropping();
                        handled = true;
                    }
                    else if (keyCode == Keys.Enter)
                    {
                        FinishCropping();
                        handled = true;
                    }

                    PerformUpdateUI();
                }

                return handled;
            }

            return false;
        }

        /// <summary>
        /// Raised by DoUpdateUI with an imageEditNotifyNeedUpdateUIEventArgs, so a containing form
        /// can refresh its own command states.
        /// </summary>
        public event EventHandler NeedUpdateUI;

        /// <summary>
        /// The default selection is inset by 5% on each side. For example, a 1000x800 image gives
        /// deltas 50 and 40 and the rectangle (50,40,900,720). The flag is set before the forced
        /// rebuild, which already draws the overlay; the explicit call then draws it again on the
        /// same image.
        /// </summary>
        private void StartCropping()
        {
            if (_realImage == null)
                return;

            _isCroppingActive = true;

            var deltaX = (int) (_realImage.Width*0.05);
            var deltaY = (int) (_realImage.Height*0.05);

            _realCropRectangle = new Rectangle(deltaX, deltaY, _realImage.Width - 2*deltaX, _realImage.Height - 2*deltaY);

            updateDisplayImageFromRealImage(true);
            DrawCropRectangle();

            PerformUpdateUI();
        }

        private void notifyNeedUpdateUI(UpdateUIInformation information)
        {
            // The handler is copied to a local variable so that the null check and the call use
            // the same delegate.
            var handler = NeedUpdateUI;
            if (handler != null)
            {
                var imageEditNotifyNeedUpdateUIEventArgs = new imageEditNotifyNeedUpdateUIEventArgs();
                imageEditNotifyNeedUpdateUIEventArgs.Information = information;
                handler(this, imageEditNotifyNeedUpdateUIEventArgs);
            }
        }

        /// <summary>
        /// Clears crop mode and rebuilds the display without the overlay. Every editing and zoom
        /// command calls this first, so any of them discards an open selection; the rebuild runs
        /// even when cropping was not active.
        /// </summary>
        private void CancelCropping()
        {
            _isCroppingActive = false;
            this.Cursor = Cursors.Default;

            updateDisplayImageFromRealImage(true);

            PerformUpdateUI();
        }

        /// <summary>
        /// The snapshot is taken before cropping so the crop can be undone. The crop uses the
        /// real-coordinate rectangle, so the result does not depend on the zoom.
        /// </summary>
        private void FinishCropping()
        {
            FillUndoBuffer();

            _isCroppingActive = false;
            this.Cursor = Cursors.Default;

            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.CropImage(_realImage, _realCropRectangle));
            updateDisplayImageFromRealImage(true);

            PerformUpdateUI();
        }

        #endregion

        #region undo buffer

        /// <summary>
        /// Brightness and contrast values saved with the undo snapshot, so that undoing also
        /// restores the enabled state of the adjustment commands.
        /// </summary>
        private float _undoContrastFactor = _defaultContrastFactor;
        private float _undoBrightnessFactor = _defaultBrightnessFactor;

        /// <summary>
        /// Stores the current factors and a clone of _realImage. The clone keeps the snapshot
        /// separate from later replacements of _realImage. Each call overwrites the previous
        /// snapshot, giving a single undo level.
        /// </summary>
        private void FillUndoBuffer()
        {
            _undoContrastFactor = _currentContrastFactor;
            _undoBrightnessFactor = _currentBrightnessFactor;

            if (_realImage != null)
            {
                ImageManipulations.AssignImage(ref _undoImage, _realImage.Clone() as Image);
            }
            else
            {
                _undoImage = null;
            }
        }

        /// <summary>
        /// Hands the snapshot object itself to _realImage and clears the buffer, so CanUndoEditing
        /// turns false until the next edit.
        /// </summary>
        private void UndoLastOperation()
        {
            _realImage = this._undoImage;
            this._undoImage = null;

            _currentContrastFactor = _undoContrastFactor;
            _currentBrightnessFactor = _undoBrightnessFactor;

            updateDisplayImageFromRealImage(true);
        }

        #endregion

        /// <summary>
        /// Multiplies by the zoom and truncates; DisplayCropRectangle also uses it for sizes,
        /// passing width and height as a point.
        /// </summary>
        private Point TranslateRealPointToDisplayPoint(Point realPoint)
        {
            return new Point((int) (realPoint.X*ZoomFactor), (int) (realPoint.Y*ZoomFactor));
        }

        public void PerformCancelCrop()
        {
            CancelCropping();

            PerformUpdateUI();
        }

        /// <summary>
        /// Rotates the real image by 90 degrees after cancelling cropping and taking an undo
        /// snapshot.
        /// </summary>
        public void PerformRotateClockwise()
        {
            CancelCropping();
            FillUndoBuffer();
            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.RotateImage(_realImage, 90.0));
            updateDisplayImageFromRealImage(true);
        }

        /// <summary>
        /// Rotates the real image by -90 degrees after cancelling cropping and taking an undo
        /// snapshot.
        /// </summary>
        public void PerformRotateAnticlockwise()
        {
            CancelCropping();
            FillUndoBuffer();
            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.RotateImage(_realImage, -90.0));
            updateDisplayImageFromRealImage(true);
        }

        /// <summary>
        /// Flips the real image with ImageManipulations.FlipImageVertically after cancelling
        /// cropping and taking an undo snapshot.
        /// </summary>
        public void PerformFlipVertically()
        {
            CancelCropping();
            FillUndoBuffer();
            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.FlipImageVertically(_realImage));
            updateDisplayImageFromRealImage(true);
        }

        /// <summary>
        /// Flips the real image with ImageManipulations.FlipImageHorizontally after cancelling
        /// cropping and taking an undo snapshot.
        /// </summary>
        public void PerformFlipHorizontally()
        {
            CancelCropping();
            FillUndoBuffer();
            ImageManipulations.AssignImage(ref _realImage, ImageManipulations.FlipImageHorizontally(_realImage));
            updateDisplayImageFromRealImage(true);
        }
    }
}
