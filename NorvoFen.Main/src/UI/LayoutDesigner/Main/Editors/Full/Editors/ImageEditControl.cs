/*
 * Loads one image file into memory, lets the user edit it, and writes it back to ImageFilePath
 * when CheckSaveImage runs. The editing steps are scaling, cropping, filters, rotation and flips.
 * Nearly every edit first calls CancelCropping, then FillUndoBuffer, which keeps a single snapshot
 * for undo. It then replaces _realImage and calls updateDisplayImageFromRealImage. That method
 * rescales _realImage by ZoomFactor into _displayImageOriginal and shows a copy of it in
 * pictureBox. Cropping is a mode: StartCropping places a rectangle stored in real-image pixels,
 * the mouse handlers move its edges through CropHitTest, and FinishCropping cuts the image to it.
 * The Can* properties tell the host which commands to enable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using ZetaLongPaths;
using NorvoFen.Main.UI.Assets.Images.Other;
using NorvoFen.RuntimeBase.Sys;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using Image = System.Drawing.Image;
using ImageHelper = Zeta.EnterpriseLibrary.Tools.ImageHelper;
using ImageScaler = Zeta.EnterpriseLibrary.Tools.ImageScaler;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
	public class ImageEditControl : DevExpressXtraUserControlBase
	{
		private readonly double[] _availableZoomFactors = new[] { 0.1, 0.2, 0.4, 0.5, 0.8, 0.9, 1.0, 1.5, 2.0, 3.0, 5.0 };
		/// <summary>
		/// These bounds feed only CanZoomIn and CanZoomOut. MinAvailableZoomFactor is also the step
		/// each zoom click adds or subtracts, so 1.0 becomes 1.1 or 0.9.
		/// </summary>
		private const double MinAvailableZoomFactor = 0.1;
		private const double MaxAvailableZoomFactor = 5;
		/// <summary>
		/// Contrast is tracked with 1.0 as neutral and moves in 0.1 steps between 0.1 and 5.
		/// Brightness below is tracked with 0 as neutral and moves in 0.1 steps between -1 and 1.
		/// </summary>
		private readonly float _minimumContrastFactor = 0.1f;
		private readonly float _maximumContrastFactor = 5;
		private readonly float _stepContrastFactor = 0.1f;
		private const float _defaultContrastFactor = 1f;
		private const float _defaultBrightnessFactor = 0f;
		private readonly float _minimumBrightnessFactor = -1;
		private readonly float _maximumBrightnessFactor = 1;
		private readonly float _stepBrightnessFactor = 0.1f;
		/// <summary>
		/// Full-resolution working image; every edit replaces it and saveImage writes it.
		/// </summary>
		private Image _realImage;
		/// <summary>
		/// Copy of _realImage scaled by _previousZoomFactor, reused until the zoom changes or a
		/// redraw is forced.
		/// </summary>
		private Image _displayImageOriginal;
		/// <summary>
		/// The one snapshot taken before the latest edit; undo consumes it.
		/// </summary>
		private Image _undoImage;
		/// <summary>
		/// Fresh copy of _displayImageOriginal that the crop frame is painted on and that
		/// pictureBox shows.
		/// </summary>
		private Image _displayImage;
		/// <summary>
		/// Holds the image as it was when the custom resize dialog opened, so every preview scales
		/// from that state.
		/// </summary>
		private Image _saveRealImage;
		private double _previousZoomFactor;
		private double _zoomFactor = 1.0;
		private bool _isCroppingActive;
		private float _currentBrightnessFactor;
		private float _currentContrastFactor = 1f;
		/// <summary>
		/// Crop area in real-image pixels; DisplayCropRectangle converts it to zoomed coordinates.
		/// </summary>
		private Rectangle _realCropRectangle;
		/// <summary>
		/// Index of the handle grabbed at mouse down, using the order of HitTestBorderRectangles,
		/// or -1 when no drag is active.
		/// </summary>
		private int _mouseDragIndex = -1;
		/// <summary>
		/// Indexed like HitTestBorderRectangles: corners 0 and 3 get NW-SE, corners 1 and 2 get
		/// NE-SW, the top and bottom edges (4 and 6) get NS, the right and left edges (5 and 7) get
		/// WE.
		/// </summary>
		private readonly Cursor[] _cropCursors = new[]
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

		private System.Windows.Forms.Panel PicturePanel;
		private System.Windows.Forms.PictureBox pictureBox;

		public ImageEditControl()
		{
			InitializeComponent();
		}

		public double ZoomFactor
		{
			get { return _zoomFactor; }
			// Setting the value always forces a rescale, even when the value is unchanged. The
			// setter does not clamp, so callers use CanZoomIn and CanZoomOut to stay within 0.1 to
			// 5.
			set
			{
				_zoomFactor = value;
				updateDisplayImageFromRealImage(true);
			}
		}

		/// <summary>
		/// Rescales _realImage only when no cached copy exists, the zoom has changed, or force is
		/// set. A crop drag passes false, so only the frame is repainted on a new copy. Example: a
		/// 400x300 image at zoom 1.5 becomes 600x450, and at 0.5 a width of 333 truncates to 166.
		/// </summary>
		private void updateDisplayImageFromRealImage(bool force)
		{
			if (_realImage != null)
			{
				if (_displayImageOriginal == null || _previousZoomFactor != ZoomFactor || force)
				{
					_displayImageOriginal = ImageScaler.ScaleImage(_realImage, (int)(_realImage.Width * ZoomFactor), (int)(_realImage.Height * ZoomFactor));
					_previousZoomFactor = ZoomFactor;
				}

				// A new clone is made on each call so the crop frame is never painted into the
				// cached zoomed image.
				ImageManipulations.AssignImage(out _displayImage, _displayImageOriginal.Clone() as Image);

				if (IsCroppingActive)
				{
					DrawCropRectangle();
				}
			}
			else
			{
				_displayImage = null;
			}

			if (_displayImage != null)
			{
				using (Graphics g = Graphics.FromImage(_displayImage))
				{
					// The white outline is drawn at the picture box size, not at the image size.
					g.DrawRectangle(new Pen(Color.White), 0, 0, pictureBox.Width, pictureBox.Height);

					// The visible area is the smaller of the image and the picture box. Example: a
					// 600-wide image in a 213-wide box gives 213.
					var available_right = _displayImage.Width > pictureBox.Width
					                     	? pictureBox.Width
					                     	: _displayImage.Width;
					var available_bottom = _displayImage.Height > pictureBox.Height
					                       	? pictureBox.Height
					                       	: _displayImage.Height;

					// In crop mode this repaint is skipped, so the crop frame just drawn stays
					// visible.
					if (!IsCroppingActive)
					{
						g.DrawImage(_displayImageOriginal,
						            new Rectangle(0, 0, available_right, available_bottom),
						            new Rectangle(0, 0, available_right, available_bottom),
						            GraphicsUnit.Pixel);
					}

					g.Save();
					pictureBox.Image = _displayImage;
				}
			}

			if (force)
			{
				// A forced redraw also fits the picture box to the panel again and scrolls back to
				// the top-left.
				PicturePanel_SizeChanged(null, null);
			}

			// A full collection with finalizers runs after every redraw, including each mouse-move
			// step of a crop drag.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// Paints the frame as a black line with a cyan line one pixel outside and one pixel
		/// inside. It then draws four corner handles, each a 10x10 black square under an 8x8 cyan
		/// square centred on the corner. The 8x8 squares match hit-test rectangles 0 to 3.
		/// </summary>
		private void DrawCropRectangle()
		{
			using (Graphics g = Graphics.FromImage(_displayImage))
			{
				Rectangle r = DisplayCropRectangle;
				Pen p1 = Pens.Black;
				Pen p2 = Pens.Cyan;
				g.DrawRectangle(p1, r);
				r.Inflate(1, 1);
				g.DrawRectangle(p2, r);
				// The rectangle was inflated by 1, so shrinking by 2 lands one pixel inside the
				// original.
				r.Inflate(-2, -2);
				g.DrawRectangle(p2, r);

				Brush br1 = Brushes.Black;
				Brush br2 = Brushes.Cyan;

				Rectangle mr = new Rectangle(0, 0, 8, 8);

				r = DisplayCropRectangle;

				Rectangle fr = mr;
				fr.Offset(r.Left - 4, r.Top - 4);
				fr.Inflate(1, 1);
				g.FillRectangle(br1, fr);
				fr.Inflate(-1, -1);
				g.FillRectangle(br2, fr);

				fr = mr;
				fr.Offset(r.Right - 4, r.Top - 4);
				fr.Inflate(1, 1);
				g.FillRectangle(br1, fr);
				fr.Inflate(-1, -1);
				g.FillRectangle(br2, fr);

				fr = mr;
				fr.Offset(r.Left - 4, r.Bottom - 4);
				fr.Inflate(1, 1);
				g.FillRectangle(br1, fr);
				fr.Inflate(-1, -1);
				g.FillRectangle(br2, fr);

				fr = mr;
				fr.Offset(r.Right - 4, r.Bottom - 4);
				fr.Inflate(1, 1);
				g.FillRectangle(br1, fr);
				fr.Inflate(-1, -1);
				g.FillRectangle(br2, fr);
			}
		}

		private bool IsCroppingActive
		{
			get { return _isCroppingActive; }
		}

		public bool CanUndoEditing
		{
			// Only one snapshot exists and UndoLastOperation clears it, so a second undo in a row
			// is disabled.
			get { return _undoImage != null; }
		}

		public bool CanResetImage
		{
			get { return _realImage != null; }
		}

		public bool CanResizeSmall
		{
			// Resizing only shrinks, so each preset is offered only when the image is wider than
			// that preset's width.
			get { return _realImage != null && _realImage.Width > AssetManagementImagesUIHelper.ImageScaleSize1.Width; }
		}

		public bool CanResizeMedium
		{
			get { return _realImage != null && _realImage.Width > AssetManagementImagesUIHelper.ImageScaleSize2.Width; }
		}

		public bool CanResizeLarge
		{
			get { return _realImage != null && _realImage.Width > AssetManagementImagesUIHelper.ImageScaleSize3.Width; }
		}

		public bool CanResizeCustom
		{
			get { return _realImage != null; }
		}

		public bool CanCrop
		{
			get { return _realImage != null; }
		}

		public bool CanBlur
		{
			get { return true; }
		}

		public bool CanSharpen
		{
			get { return true; }
		}

		public bool CanGrayscale
		{
			get { return true; }
		}

		public bool CanIncreaseContrast
		{
			// These checks compare the running factor counters, not the image itself.
			get { return _currentContrastFactor < _maximumContrastFactor; }
		}

		public bool CanDecreaseContrast
		{
			get { return _currentContrastFactor > _minimumContrastFactor; }
		}

		public bool CanIncreaseBrightness
		{
			get { return _currentBrightnessFactor < _maximumBrightnessFactor; }
		}

		public bool CanDecreaseBrightness
		{
			get { return _currentBrightnessFactor > _minimumBrightnessFactor; }
		}

		public bool CanZoomIn
		{
			get { return ZoomFactor < MaxAvailableZoomFactor; }
		}

		public bool CanZoom100Percent
		{
			get { return ZoomFactor != 1.0; }
		}

		public bool CanZoomOut
		{
			get { return ZoomFactor > MinAvailableZoomFactor; }
		}

		public bool CanRotateClockwise
		{
			get { return true; }
		}

		public bool CanRotateAntiClockwise
		{
			get { return true; }
		}

		public bool CanFlipHorizontally
		{
			get { return true; }
		}

		public bool CanFlipVertically
		{
			get { return true; }
		}

		/// <summary>
		/// CropWidth and CropHeight give the size, in real pixels, of the rectangle StartCropping
		/// creates; the host sets them before cropping starts.
		/// </summary>
		public int CropHeight { get; set; }

		public int CropWidth { get; set; }

		public int RealImageHeight
		{
			// This and RealImageWidth read _realImage directly and need an image to be loaded.
			get { return _realImage.Height; }
		}

		public int RealImageWidth
		{
			get { return _realImage.Width; }
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				// Listeners are notified only when _realImage and _undoImage are different object
				// references.
				if (_realImage != _undoImage)
				{
					notifyNeedUpdateUI(information);
				}
			}
		}

		public void PerformUndoEditing()
		{
			// Crop mode is left before the images are swapped, so no old crop rectangle is drawn
			// over the restored image.
			CancelCropping();

			UndoLastOperation();

			PerformUpdateUI();
		}

		public void PerformResizeSmall()
		{
			CancelCropping();

			// The snapshot is taken even when the image is already narrow enough; in that case the
			// image stays as it was.
			FillUndoBuffer();

			if (_realImage.Width > AssetManagementImagesUIHelper.ImageScaleSize1.Width)
			{
				ImageManipulations.AssignImage(out _realImage, ImageScaler.ReduceSizeProportionallyX(_realImage, AssetManagementImagesUIHelper.ImageScaleSize1.Width));

				updateDisplayImageFromRealImage(true);
			}

			PerformUpdateUI();
		}

		public void PerformResizeNormal()
		{
			CancelCropping();

			FillUndoBuffer();

			if (_realImage.Width > AssetManagementImagesUIHelper.ImageScaleSize2.Width)
			{
				ImageManipulations.AssignImage(out _realImage, ImageScaler.ReduceSizeProportionallyX(_realImage, AssetManagementImagesUIHelper.ImageScaleSize2.Width));

				updateDisplayImageFromRealImage(true);
			}

			PerformUpdateUI();
		}

		public void PerformResizeLarge()
		{
			CancelCropping();

			FillUndoBuffer();

			if (_realImage.Width > AssetManagementImagesUIHelper.ImageScaleSize3.Width)
			{
				ImageManipulations.AssignImage(out _realImage, ImageScaler.ReduceSizeProportionallyX(_realImage, AssetManagementImagesUIHelper.ImageScaleSize3.Width));

				updateDisplayImageFromRealImage(true);
			}

			PerformUpdateUI();
		}

		/// <summary>
		/// While the dialog is open, each PreviewScale event replaces _realImage with a scaled copy
		/// of _saveRealImage, which gives a live preview. The finally block puts the saved image
		/// back whatever the result, and only OK then adopts dialog.Image. Cancel just redraws the
		/// restored image.
		/// </summary>
		public void PerformResizeCustom()
		{
			CancelCropping();

			FillUndoBuffer();

			using (EditImageScaleForm dialog = new EditImageScaleForm())
			{
				dialog.Image = _realImage;

				ImageManipulations.AssignImage(out _saveRealImage, _realImage.Clone() as Image);

				DialogResult dialogResult;
				try
				{
					dialog.PreviewScale += dialog_PreviewScale;

					dialogResult = dialog.ShowDialog(this);
				}
				finally
				{
					ImageManipulations.AssignImage(out _realImage, _saveRealImage);
				}

				if (dialogResult == DialogResult.OK)
				{
					ImageManipulations.AssignImage(out _realImage, dialog.Image);

					updateDisplayImageFromRealImage(true);
				}
				else
				{
					updateDisplayImageFromRealImage(true);
				}
			}

			PerformUpdateUI();
		}

		private void dialog_PreviewScale(object sender, EditImageScaleForm.PreviewScaleEventArgs e)
		{
			// Scaling always starts from a clone of the saved image, so repeated previews do not
			// compound. Each side is at least 2 pixels.
			ImageManipulations.AssignImage(out _realImage, ImageScaler.ReduceSizeProportionally(_saveRealImage.Clone() as Image,
			                                                       Math.Max(2, e.Width),
			                                                       Math.Max(2, e.Height)));

			updateDisplayImageFromRealImage(true);
		}

		/// <summary>
		/// Toggles the mode: the first call starts cropping and the next call applies the crop.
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

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.SharpenImage(_realImage));

			updateDisplayImageFromRealImage(true);

			PerformUpdateUI();
		}

		public void PerformIncreaseBrightness()
		{
			CancelCropping();

			FillUndoBuffer();

			// The counter only feeds the Can* checks. Each call applies one fixed step (0 ± 0.1)
			// to the already adjusted image, so the changes build up in the pixels.
			_currentBrightnessFactor += _stepBrightnessFactor;

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.AdjustImageBrightnessLevel(_realImage, _defaultBrightnessFactor + _stepBrightnessFactor));

			updateDisplayImageFromRealImage(true);

			PerformUpdateUI();
		}

		public void PerformDecreaseBrightness()
		{
			CancelCropping();

			FillUndoBuffer();

			_currentBrightnessFactor -= _stepBrightnessFactor;

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.AdjustImageBrightnessLevel(_realImage, _defaultBrightnessFactor - _stepBrightnessFactor));

			updateDisplayImageFromRealImage(true);

			PerformUpdateUI();
		}

		public void PerformBlur()
		{
			CancelCropping();

			FillUndoBuffer();

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.SmoothImage(_realImage));

			updateDisplayImageFromRealImage(true);

			PerformUpdateUI();
		}

		public void PerformIncreaseContrast()
		{
			CancelCropping();

			FillUndoBuffer();

			// As with brightness, every call applies 1.1 (or 0.9 when decreasing) to the current
			// image, and the counter only tracks the running total for the Can* checks.
			_currentContrastFactor += _stepContrastFactor;

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.AdjustImageContrastLevel(_realImage, _defaultContrastFactor + _stepContrastFactor));

			updateDisplayImageFromRealImage(true);

			PerformUpdateUI();
		}

		public void PerformDecreaseContrast()
		{
			CancelCropping();

			FillUndoBuffer();

			_currentContrastFactor -= _stepContrastFactor;

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.AdjustImageContrastLevel(_realImage, _defaultContrastFactor - _stepContrastFactor));

			updateDisplayImageFromRealImage(true);

			PerformUpdateUI();
		}

		public void PerformGreyscale()
		{
			CancelCropping();

			FillUndoBuffer();

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.GrayscaleImage(_realImage));

			updateDisplayImageFromRealImage(true);

			PerformUpdateUI();
		}

		public void PerformResetImage()
		{
			CancelCropping();

			// The snapshot is taken before reloading from disk, so a reset can itself be undone.
			FillUndoBuffer();

			ReloadImage();

			PerformUpdateUI();
		}

		public void PerformZoomIn()
		{
			// Cropping that was on starts again at the new zoom; zooming alone does not start it.
			bool wasCropping = IsCroppingActive;
			PerformCancelCrop();

			// Example: zooming in from 1.0 gives 1.1.
			ZoomFactor += MinAvailableZoomFactor;

			PerformUpdateUI();

			if (wasCropping)
			{
				PerformCrop();
			}
		}

		public void PerformZoom100Percent()
		{
			// Unlike zooming in and out, this does not restart a crop that was active.
			if (!DesignMode)
			{
				CancelCropping();

				ZoomFactor = 1.0;
				PerformUpdateUI();
			}
		}

		public void PerformZoomOut()
		{
			// Cropping that was on starts again at the new zoom; zooming alone does not start it.
			bool wasCropping = IsCroppingActive;
			PerformCancelCrop();

			ZoomFactor -= MinAvailableZoomFactor;

			PerformUpdateUI();

			if (wasCropping)
			{
				PerformCrop();
			}
		}

		/// <summary>
		/// Sizes the picture box to the panel's client area, not to the image, so a zoomed image
		/// larger than the panel shows only its top-left part. Other methods call it directly with
		/// null arguments.
		/// </summary>
		private void PicturePanel_SizeChanged(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				pictureBox.Width = PicturePanel.ClientRectangle.Width;
				pictureBox.Height = PicturePanel.ClientRectangle.Height;
				PicturePanel.ScrollControlIntoView(pictureBox);
				PicturePanel.AutoScrollPosition = new Point(0, 0);
			}
		}

		/// <summary>
		/// If the path is null or the file is missing, the current image is kept and only the
		/// layout and UI are refreshed. A successful load resets both factor counters to neutral.
		/// </summary>
		private void ReloadImage()
		{
			if (ImageFilePath != null && (new ZlpFileInfo(ImageFilePath)).Exists)
			{
				ImageManipulations.AssignImage(out _realImage, ImageHelper.LoadImage(ImageFilePath));

				updateDisplayImageFromRealImage(true);

				pictureBox.Image = _displayImage;

				_currentContrastFactor = _defaultContrastFactor;

				_currentBrightnessFactor = _defaultBrightnessFactor;
			}

			PicturePanel_SizeChanged(null, null);

			PerformUpdateUI();
		}

		public string ImageFilePath { get; set; }

		public void CheckSaveImage()
		{
			// A crop in progress is applied, not discarded, before saving.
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
				LogCentral.Current.LogInfo(string.Format("About to write image to file '{0}'.", ImageFilePath));

				// SaveImage returns a path, and ImageFilePath is replaced with it.
				ImageFilePath = ImageHelper.SaveImage(_realImage, ImageFilePath);
			}
			else
			{
				LogCentral.Current.LogInfo(string.Format("NOT writing image to file '{0}', because either " +
				                                         "the image or the image path is NULL.", ImageFilePath));
			}
		}

		/// <summary>
		/// Loads the image and hooks the owning form's Closing and Disposed events so the images
		/// are released. If there is no owning form, nothing is hooked.
		/// </summary>
		private void ImageEditControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				ReloadImage();
				Form form = FindForm();
				if (form != null)
				{
					form.Closing += form_Closing;
					form.Disposed += form_Disposed;
				}
			}
		}

		private void form_Disposed(object sender, EventArgs e)
		{
			FreeResources();
		}

		private void form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!DesignMode)
			{
				PersistanceHelper.SaveValue("EditImageDialog.ZoomFactor", ZoomFactor);

				FreeResources();
			}
		}

		/// <summary>
		/// Runs from both Closing and Disposed, so it can run twice for one form.
		/// </summary>
		private void FreeResources()
		{
			ImageManipulations.CheckDispose(ref _realImage);
			ImageManipulations.CheckDispose(ref _undoImage);
			ImageManipulations.CheckDispose(ref _displayImageOriginal);
			ImageManipulations.CheckDispose(ref _displayImage);
			ImageManipulations.CheckDispose(ref _saveRealImage);

			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// Releases only the designer components; the images are released by FreeResources through
		/// the form events.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void PictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (!DesignMode)
			{
				if (IsCroppingActive)
				{
					// Stores -1 when the press misses every handle, so the following drag changes
					// nothing.
					_mouseDragIndex = CropHitTest(new Point(e.X, e.Y));
				}
			}
		}

		private void PictureBox_MouseLeave(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// The resize cursor is kept while a drag is still in progress.
				if (IsCroppingActive && _mouseDragIndex < 0)
				{
					Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Scales both the corner and the size by the zoom, truncating each. Example: real
		/// (10,20,100,50) at zoom 1.5 becomes (15,30,150,75).
		/// </summary>
		private Rectangle DisplayCropRectangle
		{
			get
			{
				// in _realImage domain
				var realLeftTop = new Point(_realCropRectangle.Left, _realCropRectangle.Top);
				var realSize = new Point(_realCropRectangle.Width, _realCropRectangle.Height);

				// in  _displayImage domain
				var displayLeftTop = TranslateRealPointToDisplayPoint(realLeftTop);
				var displaySize = TranslateRealPointToDisplayPoint(realSize);

				// return desired rectangle in _displayImage domain
				return new Rectangle(displayLeftTop.X, displayLeftTop.Y, displaySize.X, displaySize.Y);
			}
		}

		/// <summary>
		/// Indices 0 to 3 are 8x8 corner squares; 4 to 7 are 8-pixel-thick strips along the top,
		/// right, bottom and left edges. The corners come first, so where a corner overlaps a
		/// strip, CropHitTest reports the corner. The order must stay in step with _cropCursors and
		/// the switch in PictureBox_MouseMove.
		/// </summary>
		private IEnumerable<Rectangle> HitTestBorderRectangles
		{
			get
			{
				Rectangle displayCropRectangle = DisplayCropRectangle;

				var res = new List<Rectangle>(8);

				res.AddRange(new[]
				{
					new Rectangle(displayCropRectangle.Left - 4, displayCropRectangle.Top - 4, 8, 8), // GrabPoint01

					new Rectangle(displayCropRectangle.Right - 4, displayCropRectangle.Top - 4, 8, 8), // GrabPoint02

					new Rectangle(displayCropRectangle.Left - 4, displayCropRectangle.Bottom - 4, 8, 8), // GrabPoint03

					new Rectangle(displayCropRectangle.Right - 4, displayCropRectangle.Bottom - 4, 8, 8), //GrabPoint04

					new Rectangle(displayCropRectangle.Left - 4, displayCropRectangle.Top - 4, displayCropRectangle.Width + 8, 8), // GrabPoint05

					new Rectangle(displayCropRectangle.Right - 4, displayCropRectangle.Top - 4, 8, displayCropRectangle.Height + 8), // GrabPoint06

					new Rectangle(displayCropRectangle.Left - 4, displayCropRectangle.Bottom - 4, displayCropRectangle.Width + 8, 8), // GrabPoint07

					new Rectangle(displayCropRectangle.Left - 4, displayCropRectangle.Top - 4, 8, displayCropRectangle.Height + 8), // GrabPoint08
				});

				return res;
			}
		}

		public bool CanCancelCrop
		{
			get { return IsCroppingActive; }
		}

		/// <summary>
		/// Returns the index of the first rectangle that contains p, or -1 if none does.
		/// </summary>
		private int CropHitTest(Point p)
		{
			IEnumerable<Rectangle> list = HitTestBorderRectangles;

			var cnt = 0;
			foreach (Rectangle r in list)
			{
				if (r.Contains(p))
				{
					return cnt;
				}

				++cnt;
			}

			return -1;
		}

		private void PictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (!DesignMode)
			{
				if (IsCroppingActive)
				{
					var p = new Point(e.X, e.Y);
					int newHitIndex = CropHitTest(p);
					// With no button pressed, the pointer only updates the cursor. With a button
					// pressed and a handle grabbed, the edges that handle owns follow the pointer.
					if (e.Button == MouseButtons.None)
					{
						Cursor = newHitIndex >= 0
							         ? _cropCursors[newHitIndex]
							         : Cursors.Default;
					}
					else
					{
						if (_mouseDragIndex >= 0)
						{
							Rectangle r = _realCropRectangle;

							// Converts from zoomed pixels back to real pixels. Example: at zoom 2,
							// mouse x 301 becomes 150.
							int mx = (int) (e.X/ZoomFactor);
							int my = (int) (e.Y/ZoomFactor);

							int l = r.Left;
							int t = r.Top;
							int ri = r.Right;
							int b = r.Bottom;

							switch (_mouseDragIndex)
							{
								case 0:
									l = mx;
									t = my;
									break;
								case 1:
									ri = mx;
									t = my;
									break;
								case 2:
									l = mx;
									b = my;
									break;
								case 3:
									ri = mx;
									b = my;
									break;
								case 4:
									t = my;
									break;
								case 5:
									ri = mx;
									break;
								case 6:
									b = my;
									break;
								case 7:
									l = mx;
									break;
							}

							// An edge dragged past the opposite edge pushes that edge one pixel
							// beyond it, then all edges are clamped to the image. Example: l=120
							// and ri=100 gives ri=121.
							if (ri < l)
							{
								ri = l + 1;
							}

							if (b < t)
							{
								b = t + 1;
							}

							if (l < 0)
							{
								l = 0;
							}

							if (t < 0)
							{
								t = 0;
							}

							if (ri > _realImage.Width)
							{
								ri = _realImage.Width;
							}

							if (b > _realImage.Height)
							{
								b = _realImage.Height;
							}

							_realCropRectangle = new Rectangle(l, t, ri - l, b - t);

							// Passing false reuses the cached zoomed image and repaints only the
							// frame.
							updateDisplayImageFromRealImage(false);
						}
					}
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
		/// Only acts in crop mode: Escape discards the crop and Enter applies it. Returns true when
		/// the key was used. In crop mode, any other key still triggers a UI refresh.
		/// </summary>
		public bool HandleKeyDown(Keys keyCode)
		{
			if (!DesignMode)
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
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Centres a rectangle of CropWidth+2 by CropHeight+2 on the image, then clips it to the
		/// image bounds. Example: a 400x300 image with a 100x80 crop gives (148,108,102,82). A
		/// 500-wide crop on the same image gives x from -52, which clips to 0 with width 400.
		/// </summary>
		private void StartCropping()
		{
			_isCroppingActive = true;

			var areaCenterX = _realImage.Width/2;
			var areaCenterY = _realImage.Height/2;

			var halfCropWidth = (CropWidth)/2;
			var halfCropHeight = (CropHeight)/2;

			var imageWidth = _realImage.Width;
			var imageHeight = _realImage.Height;

			_realCropRectangle = new Rectangle(
				areaCenterX - halfCropWidth - 2, areaCenterY - halfCropHeight - 2,
				CropWidth + 2, CropHeight + 2);
			_realCropRectangle.Intersect(new Rectangle(0, 0, imageWidth, imageHeight));

			updateDisplayImageFromRealImage(true);

			DrawCropRectangle();

			PerformUpdateUI();
		}

		/// <summary>
		/// Carries the UpdateUIInformation to NeedUpdateUI subscribers, which receive it typed as
		/// plain EventArgs.
		/// </summary>
		internal class imageEditNotifyNeedUpdateUIEventArgs : EventArgs
		{
			public UpdateUIInformation Information { get; internal set; }
		}

		private void notifyNeedUpdateUI(UpdateUIInformation information)
		{
			// The handler is copied to a local before the null check, so an unsubscribe in between
			// cannot make the call fail.
			EventHandler temp = NeedUpdateUI;
			if (temp != null)
			{
				var imageEditNotifyNeedUpdateUIEventArgs = new imageEditNotifyNeedUpdateUIEventArgs {Information = information};
				temp(this, imageEditNotifyNeedUpdateUIEventArgs);
			}
		}

		public event EventHandler NeedUpdateUI;

		/// <summary>
		/// Every edit calls this even when no crop is active; then it only redraws and refreshes
		/// the UI.
		/// </summary>
		private void CancelCropping()
		{
			_isCroppingActive = false;

			Cursor = Cursors.Default;

			updateDisplayImageFromRealImage(true);

			PerformUpdateUI();
		}

		private void FinishCropping()
		{
			// The snapshot is taken before the cut, so a crop can be undone.
			FillUndoBuffer();

			_isCroppingActive = false;

			Cursor = Cursors.Default;

			_realImage = ImageManipulations.CropImage(_realImage, _realCropRectangle);

			updateDisplayImageFromRealImage(true);

			PerformUpdateUI();
		}

		/// <summary>
		/// Clones the image so later edits leave the snapshot untouched. Each call replaces the
		/// previous snapshot, so there is only one level of undo.
		/// </summary>
		private void FillUndoBuffer()
		{
			if (_realImage != null)
			{
				ImageManipulations.AssignImage(out _undoImage, _realImage.Clone() as Image);
			}
			else
			{
				_undoImage = null;
			}
		}

		private void UndoLastOperation()
		{
			// If no snapshot exists, the image becomes null and the display is cleared.
			_realImage = _undoImage;

			_undoImage = null;

			updateDisplayImageFromRealImage(true);
		}

		private Point TranslateRealPointToDisplayPoint(Point realPoint)
		{
			// The multiplied coordinates are truncated toward zero.
			return new Point((int) (realPoint.X*ZoomFactor), (int) (realPoint.Y*ZoomFactor));
		}

		public void PerformCancelCrop()
		{
			CancelCropping();
			PerformUpdateUI();
		}

		public void PerformRotateClockwise()
		{
			CancelCropping();

			FillUndoBuffer();

			// Rotates by a quarter turn clockwise; the anticlockwise version below passes -90.
			ImageManipulations.AssignImage(out _realImage, ImageManipulations.RotateImage(_realImage, +90.0));

			updateDisplayImageFromRealImage(true);
		}

		public void PerformRotateAnticlockwise()
		{
			CancelCropping();

			FillUndoBuffer();

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.RotateImage(_realImage, -90.0));

			updateDisplayImageFromRealImage(true);
		}

		public void PerformFlipVertically()
		{
			CancelCropping();

			FillUndoBuffer();

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.FlipImageVertically(_realImage));

			updateDisplayImageFromRealImage(true);
		}

		public void PerformFlipHorizontally()
		{
			CancelCropping();

			FillUndoBuffer();

			ImageManipulations.AssignImage(out _realImage, ImageManipulations.FlipImageHorizontally(_realImage));

			updateDisplayImageFromRealImage(true);
		}

		#region Windows Form Designer generated code


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PicturePanel = new System.Windows.Forms.Panel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.PicturePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// PicturePanel
			// 
			this.PicturePanel.AutoScroll = true;
			this.PicturePanel.Controls.Add(this.pictureBox);
			this.PicturePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PicturePanel.Location = new System.Drawing.Point(0, 0);
			this.PicturePanel.Margin = new System.Windows.Forms.Padding(0);
			this.PicturePanel.Name = "PicturePanel";
			this.PicturePanel.Size = new System.Drawing.Size(213, 214);
			this.PicturePanel.TabIndex = 1;
			this.PicturePanel.SizeChanged += new System.EventHandler(this.PicturePanel_SizeChanged);
			// 
			// pictureBox
			// 
			this.pictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(128, 128);
			this.pictureBox.TabIndex = 6;
			this.pictureBox.TabStop = false;
			this.pictureBox.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
			this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseMove);
			this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
			this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
			// 
			// ImageEditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.PicturePanel);
			this.Name = "ImageEditControl";
			this.Size = new System.Drawing.Size(213, 214);
			this.Load += new System.EventHandler(this.ImageEditControl_Load);
			this.PicturePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
