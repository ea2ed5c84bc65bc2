/*
 * Runs an image editor dialog. The full-resolution picture lives in _realImage, and a zoomed copy
 * is shown in the PictureBox. Each edit command cancels any crop in progress, copies _realImage
 * into a one-step undo buffer, replaces _realImage with the result of an ImageManipulations or
 * ImageScaler call, then calls UpdateDisplayImageFromRealImage to rescale the view, redraw the
 * crop frame and refresh button states through UpdateUI. While cropping, the mouse handlers
 * hit-test eight handle areas in display pixels and edit a rectangle kept in real-image pixels.
 * Load reads ImageFilePath and restores the last zoom; OK commits any crop and writes the image
 * back.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Zeta.EnterpriseLibrary.Tools;
using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeGui.Code;

#endregion

namespace NorvoFen.Main.UI.Assets.Images.GraphicalEditing
{
	public partial class EditImageForm : FormBase
	{
		#region Member Variables
		private string _imageFilePath;
		/// <summary>
		/// Full-resolution working image; every edit replaces it and it is what SaveImage writes.
		/// </summary>
		private Image _realImage;
		/// <summary>
		/// Copy of _realImage scaled to the current zoom, kept free of the crop frame so each
		/// redraw can start from a clean clone without rescaling.
		/// </summary>
		private Image _displayImageOriginal;
		/// <summary>
		/// Single-level undo copy; null means undo is unavailable and disables the undo items.
		/// </summary>
		private Image _undoImage;
		/// <summary>
		/// Clone of _displayImageOriginal with the crop frame painted into its pixels; this is the
		/// bitmap the PictureBox shows.
		/// </summary>
		private Image _displayImage;
		/// <summary>
		/// Image as it was when the scale dialog opened, so every preview scales from this and not
		/// from an earlier preview.
		/// </summary>
		private Image _saveRealImage;
		private double _zoomFactor;
		private bool _isCroppingActive;
		/// <summary>
		/// Handle grabbed on mouse down, 0 to 7 in the order of HitTestBorderRectangles, or -1 when
		/// no drag is under way.
		/// </summary>
		private int _mouseDragIndex;
		/// <summary>
		/// Zoom at which _displayImageOriginal was last built; a difference forces a rescale.
		/// </summary>
		private double _previousZoomFactor;
		private readonly double _minAvailableZoomFactor;
		private readonly double _maxAvailableZoomFactor;
		/// <summary>
		/// Zoom steps walked by zoom in and zoom out; each step moves to the neighbouring entry.
		/// </summary>
		private readonly double[] _availableZoomFactors;
		private readonly float _minimumContrastFactor;
		private readonly float _maximumContrastFactor;
		private readonly float _stepContrastFactor;
		/// <summary>
		/// Running tally, starting at 1.0 and moved by 0.1 per click; it only bounds the contrast
		/// buttons between 0.1 and 5.0 and never feeds the image filter.
		/// </summary>
		private float _currentContrastFactor;
		private const float _defaultContrastFactor = 1.0F;
		private readonly float _minimumBrightnessFactor;
		private readonly float _maximumBrightnessFactor;
		private readonly float _stepBrightnessFactor;
		private float _currentBrightnessFactor;
		private const float _defaultBrightnessFactor = 0.0F;
		/// <summary>
		/// Crop area in real-image pixels; the display rectangle is derived from it by scaling with
		/// the zoom.
		/// </summary>
		private Rectangle _realCropRectangle;
		/// <summary>
		/// Cursors by handle index: 0 top-left, 1 top-right, 2 bottom-left, 3 bottom-right, 4 top
		/// edge, 5 right edge, 6 bottom edge, 7 left edge.
		/// </summary>
		private readonly Cursor[] _cropCursors;
		#endregion

		#region Constructor
		/// <summary>
		///   Constructor
		/// </summary>
		public EditImageForm()
		{
			_zoomFactor = 1.0;
			_mouseDragIndex = -1;
			_minAvailableZoomFactor = 0.10;
			_maxAvailableZoomFactor = 5.0;
			_availableZoomFactors = new double[] {0.10, 0.20, 0.40, 0.50, 0.80, 0.90, 1.00, 1.50, 2.00, 3.00, 5.00};

			_minimumContrastFactor = 0.1F;
			_maximumContrastFactor = 5.0F;
			_stepContrastFactor = 0.1F;
			_currentContrastFactor = 1.0F;

			_minimumBrightnessFactor = -1.0F;
			_maximumBrightnessFactor = 1.0F;
			_stepBrightnessFactor = 0.1F;

			_cropCursors = new[]
			               	{Cursors.SizeNWSE, Cursors.SizeNESW, Cursors.SizeNESW, Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeWE, Cursors.SizeNS, Cursors.SizeWE};

			InitializeComponent();

			if (!DesignMode)
			{
				// Image buffers are released when the form is disposed, in addition to the release
				// on FormClosing.
				Disposed += EditImageForm_Disposed;
			}
		}
		#endregion

		#region Properties
		bool IsCroppingActive
		{
			get { return _isCroppingActive; }
		}

		bool IsUndoAvailable
		{
			get { return (_undoImage != null); }
		}

		public double ZoomFactor
		{
			get { return _zoomFactor; }
			set
			{
				_zoomFactor = value;
				UpdateDisplayImageFromRealImage(true);
			}
		}

		public string ImageFilePath
		{
			get { return _imageFilePath; }
			set { _imageFilePath = value; }
		}


		/// <summary>
		/// Scales position and size separately by the zoom; the width and height go through the
		/// point translator because it only multiplies. Example: real (50,40,400,300) at zoom 0.5
		/// gives (25,20,200,150), with fractions truncated.
		/// </summary>
		private Rectangle DisplayCropRectangle
		{
			get
			{
				Point realIntegerPoint1 = new Point(_realCropRectangle.Left, _realCropRectangle.Top);
				Point realIntegerPoint2 = new Point(_realCropRectangle.Width, _realCropRectangle.Height);

				Point displayIntegerPoint1 = TranslateRealPointToDisplayPoint(realIntegerPoint1);
				Point displayIntegerPoint2 = TranslateRealPointToDisplayPoint(realIntegerPoint2);

				return new Rectangle(displayIntegerPoint1.X, displayIntegerPoint1.Y, displayIntegerPoint2.X, displayIntegerPoint2.Y);
			}
		}

		/// <summary>
		/// Builds the eight grab areas in display pixels: four 8x8 squares centred on the corners,
		/// then four 8-pixel-thick strips along the top, right, bottom and left edges. Corners come
		/// first, so where a corner square overlaps an edge strip, the corner wins.
		/// </summary>
		private Rectangle[] HitTestBorderRectangles
		{
			get
			{
				const int width = 4;
				Rectangle displayCropRectangle = DisplayCropRectangle;

				return new List<Rectangle>(8)
				       	{
				       		new Rectangle(displayCropRectangle.Left - width, displayCropRectangle.Top - width, 2*width, 2*width),
				       		new Rectangle(displayCropRectangle.Right - width, displayCropRectangle.Top - width, 2*width, 2*width),
				       		new Rectangle(displayCropRectangle.Left - width, displayCropRectangle.Bottom - width, 2*width, 2*width),
				       		new Rectangle(displayCropRectangle.Right - width, displayCropRectangle.Bottom - width, 2*width, 2*width),
				       		new Rectangle(displayCropRectangle.Left - width, displayCropRectangle.Top - width, displayCropRectangle.Width + 2*width, 2*width),
				       		new Rectangle(displayCropRectangle.Right - width, displayCropRectangle.Top - width, 2*width, displayCropRectangle.Height + 2*width),
				       		new Rectangle(displayCropRectangle.Left - width, displayCropRectangle.Bottom - width, displayCropRectangle.Width + 2*width, 2*width),
				       		new Rectangle(displayCropRectangle.Left - width, displayCropRectangle.Top - width, 2*width, displayCropRectangle.Height + 2*width)
				       	}.ToArray();
			}
		}

		#endregion

		#region Overrides
		public override void UpdateUI()
		{
			// The preset sizes only shrink the image, so each is enabled only when the image is
			// wider than its target width.
			small320x200ToolStripMenuItem.Enabled = resizeSmallToolStripButton.Enabled = _realImage != null && _realImage.Width > 320;
			normal640x480ToolStripMenuItem.Enabled = resizeNormalToolStripButton.Enabled = _realImage != null && _realImage.Width > 640;
			large800x600ToolStripMenuItem.Enabled = resizeLargeToolStripButton.Enabled = _realImage != null && _realImage.Width > 800;
			veryLarge1024x768ToolStripMenuItem.Enabled = _realImage != null && _realImage.Width > 1024;
			resizeToolStripMenuItem1.Enabled = resizeToolStripButton.Enabled = !(_realImage == null);

			// The contrast and brightness limits act on the tallies, not on measured image values.
			decreaseContrastToolStripMenuItem.Enabled = decreaseContrastToolStripButton.Enabled = _currentContrastFactor > _minimumContrastFactor;
			increaseContrastToolStripMenuItem.Enabled = increaseContrastToolStripButton.Enabled = _currentContrastFactor < _maximumContrastFactor;

			decreaseBrightnessToolStripMenuItem.Enabled =
				decreaseBrightnessToolStripButton.Enabled = _currentBrightnessFactor > _minimumBrightnessFactor;
			increaseBrightnessToolStripMenuItem.Enabled =
				increaseBrightnessToolStripButton.Enabled = _currentBrightnessFactor < _maximumBrightnessFactor;


			zoominToolStripMenuItem.Enabled = zoomInToolStripButton.Enabled = ZoomFactor < _maxAvailableZoomFactor;
			// Exact comparison; any zoom other than precisely 1.0 enables the 100 % command.
			zoom100ToolStripMenuItem.Enabled = zoom100PercentToolStripButton.Enabled = !(ZoomFactor == 1.0);
			zoomoutToolStripMenuItem.Enabled = zoomOutToolStripButton.Enabled = ZoomFactor > _minAvailableZoomFactor;

			undoLastOperationToolStripMenuItem.Enabled = undoToolStripButton.Enabled = IsUndoAvailable;

			if (_realImage == null)
			{
				ImageStatusBarPanel.Text = string.Empty;
			}
			else
			{
				ImageStatusBarPanel.Text = string.Format(Main.Properties.Resources.Str_UIAssets_PixelSize, _realImage.Width, _realImage.Height);
			}

			if (IsCroppingActive)
			{
				MainStatusBarPanel.Text = Main.Properties.Resources.Str_UIAssets_Cropping;
			}
			else
			{
				MainStatusBarPanel.Text = Main.Properties.Resources.Str_UIAssets_Ready;
			}

			// Truncates, so a zoom of 0.1 shows as "10 %".
			ZoomFactorStatusPanel.Text = string.Format("{0} %", (int) (ZoomFactor*100));

			cancelCroppingToolStripMenuItem.Visible = cropToolStripMenuItem.Checked = cropToolStripButton.Checked = IsCroppingActive;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Releases all five image buffers, then forces a collection and waits for finalizers so
		/// the bitmap memory is given back at once. It runs from both FormClosing and Disposed.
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
		/// Reads the file at ImageFilePath into _realImage and resets both tallies, since the
		/// reloaded file carries no edits. If the path is null or the file is missing, the current
		/// image is kept, but the panel is still resized and the UI refreshed.
		/// </summary>
		private void ReloadImage()
		{
			if (ImageFilePath != null && System.IO.File.Exists(ImageFilePath))
			{
				ImageManipulations.AssignImage(ref _realImage, ImageHelper.LoadImage(ImageFilePath));
				UpdateDisplayImageFromRealImage(true);
				PictureBox.Image = _displayImage;
				_currentContrastFactor = 1.0F;
				_currentBrightnessFactor = 0.0F;
			}

			// Called directly with null arguments to size the PictureBox to the new display image
			// and scroll back to the top-left.
			PicturePanel_SizeChanged(null, null);
			UpdateUI();
		}

		private void SaveImage()
		{
			if (_realImage != null && ImageFilePath != null)
			{
				// Stores the path that SaveImage returns, so later saves go to that path.
				ImageFilePath = ImageHelper.SaveImage(_realImage, ImageFilePath);
			}
		}

		/// <summary>
		/// Rebuilds the displayed bitmap from _realImage. It rescales only when no scaled copy
		/// exists, the zoom changed or force is true. Edits pass true because _realImage changed
		/// while the zoom did not; crop dragging passes false so only the clone and frame redraw
		/// run. Example: a 1000x800 image at zoom 0.4 is scaled to 400x320.
		/// </summary>
		private void UpdateDisplayImageFromRealImage(bool force)
		{
			if (_realImage != null)
			{
				// Check if we need to scale the image
				if (_displayImageOriginal == null || _previousZoomFactor != ZoomFactor || force)
				{
					_displayImageOriginal = ImageScaler.PixelScaleImage(_realImage, (int) (_realImage.Width*ZoomFactor),
					                                                    (int) (_realImage.Height*ZoomFactor));
					_previousZoomFactor = ZoomFactor;
				}

				// A fresh clone is taken for every redraw, so frames drawn at earlier drag
				// positions do not pile up on the cached scaled image.
				ImageManipulations.AssignImage(ref _displayImage, _displayImageOriginal.Clone() as Image);

				if (IsCroppingActive)
				{
					DrawCropRectangle();
				}
			}
			else
			{
				// With no image the view is cleared; _displayImageOriginal is left as it was.
				_displayImage = null;
			}

			PictureBox.Image = _displayImage;
			if (force)
			{
				// Only forced rebuilds resize the PictureBox and reset scrolling, so dragging a
				// crop handle does not make the view jump.
				PicturePanel_SizeChanged(null, null);
			}
			UpdateUI();

			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// Needs a loaded image. The starting crop insets 5 % on each side: a 1000x800 image gives
		/// offsets 50 and 40 and the rectangle (50,40,900,720).
		/// </summary>
		private void StartCropping()
		{
			_isCroppingActive = true;

			int leftOffsetX = (int) (_realImage.Width*0.05);
			int topOffsetY = (int) (_realImage.Height*0.05);

			_realCropRectangle = new Rectangle(leftOffsetX, topOffsetY, _realImage.Width - 2*leftOffsetX, _realImage.Height - 2*topOffsetY);

			UpdateDisplayImageFromRealImage(true);
			DrawCropRectangle();
		}

		private void CancelCropping()
		{
			_isCroppingActive = false;
			Cursor = Cursors.Default;
			UpdateDisplayImageFromRealImage(true);
		}

		private void FinishCropping()
		{
			// The undo buffer is filled before the crop, so undo returns the uncropped image.
			FillUndoBuffer();

			// Crop mode is cleared before the rebuild so no frame is painted onto the cropped
			// result.
			_isCroppingActive = false;
			Cursor = Cursors.Default;

			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.CropImage(_realImage, _realCropRectangle));
			UpdateDisplayImageFromRealImage(true);
		}

		private void FillUndoBuffer()
		{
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
		/// Puts the buffered image back and empties the buffer, so only one step can be undone; the
		/// undo items are disabled until the next edit.
		/// </summary>
		private void UndoLastOperation()
		{
			_realImage = _undoImage;
			_undoImage = null;
			UpdateDisplayImageFromRealImage(true);
		}

		private Point TranslateRealPointToDisplayPoint(Point realPoint)
		{
			// Multiplies by the zoom and truncates toward zero; it serves both positions and
			// sizes.
			return new Point((int) (realPoint.X*ZoomFactor), (int) (realPoint.Y*ZoomFactor));
		}

		/// <summary>
		/// Paints straight into _displayImage's pixels: a black outline with cyan lines one pixel
		/// outside and inside it, then at each corner a 10x10 black square with an 8x8 cyan centre.
		/// The rectangle is read again before the corners because the Inflate calls changed the
		/// local copy.
		/// </summary>
		private void DrawCropRectangle()
		{
			using (Graphics graf = Graphics.FromImage(_displayImage))
			{
				Rectangle displayCropRectangle = DisplayCropRectangle;

				Pen blackPen = Pens.Black;
				Pen cyanPen = Pens.Cyan;

				graf.DrawRectangle(blackPen, displayCropRectangle);

				displayCropRectangle.Inflate(1, 1);
				graf.DrawRectangle(cyanPen, displayCropRectangle);

				displayCropRectangle.Inflate(-2, -2);
				graf.DrawRectangle(cyanPen, displayCropRectangle);

				Brush blackBrush = Brushes.Black;
				Brush cyanBrush = Brushes.Cyan;
				Rectangle cornerRect = new Rectangle(0, 0, 8, 8);

				displayCropRectangle = DisplayCropRectangle;

				Rectangle rectToDraw = cornerRect;
				rectToDraw.Offset(displayCropRectangle.Left - 4, displayCropRectangle.Top - 4);
				rectToDraw.Inflate(1, 1);
				graf.FillRectangle(blackBrush, rectToDraw);
				rectToDraw.Inflate(-1, -1);
				graf.FillRectangle(cyanBrush, rectToDraw);

				rectToDraw = cornerRect;
				rectToDraw.Offset(displayCropRectangle.Right - 4, displayCropRectangle.Top - 4);
				rectToDraw.Inflate(1, 1);
				graf.FillRectangle(blackBrush, rectToDraw);
				rectToDraw.Inflate(-1, -1);
				graf.FillRectangle(cyanBrush, rectToDraw);

				rectToDraw = cornerRect;
				rectToDraw.Offset(displayCropRectangle.Left - 4, displayCropRectangle.Bottom - 4);
				rectToDraw.Inflate(1, 1);
				graf.FillRectangle(blackBrush, rectToDraw);
				rectToDraw.Inflate(-1, -1);
				graf.FillRectangle(cyanBrush, rectToDraw);

				rectToDraw = cornerRect;
				rectToDraw.Offset(displayCropRectangle.Right - 4, displayCropRectangle.Bottom - 4);
				rectToDraw.Inflate(1, 1);
				graf.FillRectangle(blackBrush, rectToDraw);
				rectToDraw.Inflate(-1, -1);
				graf.FillRectangle(cyanBrush, rectToDraw);
			}
		}

		/// <summary>
		/// Returns the index of the first grab area that contains the point, or -1. The point must
		/// be in the same display pixels as DisplayCropRectangle.
		/// </summary>
		private int CropHitTest(Point p)
		{
			Rectangle[] innerRectangles = HitTestBorderRectangles;
			int i = 0;

			foreach (Rectangle rectangle in innerRectangles)
			{
				if (rectangle.Contains(p))
				{
					return i;
				}

				i++;
			}

			return -1;
		}
		#endregion

		#region Event Handlers
		private void EditImageForm_Disposed(object sender, EventArgs e)
		{
			FreeResources();
		}

		private void undoLastOperationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Crop mode is left first so the restored image is shown without a frame.
			CancelCropping();
			UndoLastOperation();
			UpdateUI();
		}

		private void rotate90ClockwiseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Every edit leaves crop mode before filling the undo buffer, so a crop rectangle set
			// on the old geometry is never applied to the changed image.
			CancelCropping();
			FillUndoBuffer();

			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.RotateImage(_realImage, 90));
			UpdateDisplayImageFromRealImage(true);
		}

		private void rotate90AnticlockwiseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.RotateImage(_realImage, -90));
			UpdateDisplayImageFromRealImage(true);
		}

		private void flipHorizontallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.FlipImageHorizontally(_realImage));
			UpdateDisplayImageFromRealImage(true);
		}

		private void flipVerticallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.FlipImageVertically(_realImage));
			UpdateDisplayImageFromRealImage(true);
		}

		/// <summary>
		/// The dialog's PreviewScale events replace _realImage with scaled copies of
		/// _saveRealImage. The finally block puts the pre-dialog image back whether the dialog
		/// closes or throws. On OK the dialog's result then replaces it; on cancel the rebuild
		/// clears the last preview from the view.
		/// </summary>
		private void resizeToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			using (EditImageScaleForm dialog = new EditImageScaleForm())
			{
				dialog.Image = _realImage;
				ImageManipulations.AssignImage(ref _saveRealImage, _realImage.Clone() as Image);
				DialogResult result;

				try
				{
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
					UpdateDisplayImageFromRealImage(true);
				}
				else
				{
					UpdateDisplayImageFromRealImage(true);
				}
			}
		}

		private void small320x200ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			// Reduces the width to 320 through the proportional X scaler; the height named in the
			// menu text is not passed on. The undo buffer is filled even when the width check
			// skips the resize.
			if (_realImage.Width > 320)
			{
				ImageManipulations.AssignImage(ref _realImage, ImageScaler.ReducePixelSizeProportionallyX(_realImage, 320));
				UpdateDisplayImageFromRealImage(true);
			}
		}

		private void normal640x480ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			if (_realImage.Width > 640)
			{
				ImageManipulations.AssignImage(ref _realImage, ImageScaler.ReducePixelSizeProportionallyX(_realImage, 640));
				UpdateDisplayImageFromRealImage(true);
			}
		}

		private void large800x600ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			if (_realImage.Width > 800)
			{
				ImageManipulations.AssignImage(ref _realImage, ImageScaler.ReducePixelSizeProportionallyX(_realImage, 800));
				UpdateDisplayImageFromRealImage(true);
			}
		}

		private void veryLarge1024x768ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			if (_realImage.Width > 1024)
			{
				ImageManipulations.AssignImage(ref _realImage, ImageScaler.ReducePixelSizeProportionallyX(_realImage, 1024));
				UpdateDisplayImageFromRealImage(true);
			}
		}

		/// <summary>
		/// Scales a clone of the pre-dialog image each time, so repeated previews do not compound
		/// scaling loss; both sides are held to at least 2 pixels.
		/// </summary>
		private void dialog_PreviewScale(object sender, EditImageScaleForm.PreviewScaleEventArgs e)
		{
			ImageManipulations.AssignImage(ref _realImage,
			                               ImageScaler.ReducePixelSizeProportionally(_saveRealImage.Clone() as Image,
			                                                                         Math.Max(2, e.Width), Math.Max(2, e.Height)));

			UpdateDisplayImageFromRealImage(true);
		}

		private void increaseContrastToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			// Each click applies a factor of 1.1 to the already-adjusted image, so the effects
			// compound. Three clicks give a tally of 1.3 while the image was multiplied by 1.1
			// three times.
			_currentContrastFactor += _stepContrastFactor;
			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.AdjustImageContrastLevel(_realImage, 1.0F + _stepContrastFactor));

			UpdateDisplayImageFromRealImage(true);
		}

		private void decreaseContrastToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			_currentContrastFactor -= _stepContrastFactor;
			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.AdjustImageContrastLevel(_realImage, 1.0F - _stepContrastFactor));

			UpdateDisplayImageFromRealImage(true);
		}

		private void increaseBrightnessToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			// Each click shifts brightness by a further 0.1 on the current image, and the tally
			// bounds the buttons between -1 and 1.
			_currentBrightnessFactor += _stepBrightnessFactor;
			ImageManipulations.AssignImage(ref _realImage,
			                               ImageManipulations.AdjustImageBrightnessLevel(_realImage, 0.0F + _stepBrightnessFactor));

			UpdateDisplayImageFromRealImage(true);
		}

		private void decreaseBrightnessToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			_currentBrightnessFactor -= _stepBrightnessFactor;
			ImageManipulations.AssignImage(ref _realImage,
			                               ImageManipulations.AdjustImageBrightnessLevel(_realImage, 0.0F - _stepBrightnessFactor));

			UpdateDisplayImageFromRealImage(true);
		}

		private void sharpenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.SharpenImage(_realImage));
			UpdateDisplayImageFromRealImage(true);
		}

		private void smoothToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.SmoothImage(_realImage));
			UpdateDisplayImageFromRealImage(true);
		}

		/// <summary>
		/// The same command both starts cropping and, when used a second time, applies the crop.
		/// </summary>
		private void cropToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (IsCroppingActive)
			{
				FinishCropping();
			}
			else
			{
				StartCropping();
			}

			UpdateUI();
		}

		private void cancelCroppingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			UpdateUI();
		}

		private void grayscaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			ImageManipulations.AssignImage(ref _realImage, ImageManipulations.GrayscaleImage(_realImage));
			UpdateDisplayImageFromRealImage(true);
		}

		private void addShadowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			FillUndoBuffer();

			using (EditImageDropShadowForm dialog = new EditImageDropShadowForm())
			{
				dialog.Image = _realImage.Clone() as Image;

				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					ImageManipulations.AssignImage(ref _realImage, dialog.Image);
					UpdateDisplayImageFromRealImage(true);
				}
			}
		}

		private void resetImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();
			// The undo buffer is filled before reloading, so a reset can itself be undone.
			FillUndoBuffer();

			ReloadImage();
			UpdateUI();
		}

		private void zoominToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();

			// Finds the current zoom by exact match and moves to the next entry; for example, 0.5
			// becomes 0.8. The loop stops one short of the end, so 5.0 has no successor. A zoom
			// that is not in the table, such as a restored odd value, is left unchanged.
			for (int i = 0; i < _availableZoomFactors.Length - 1; i++)
			{
				if (!(_availableZoomFactors[i] != ZoomFactor))
				{
					ZoomFactor = _availableZoomFactors[i + 1];
					break;
				}
			}

			UpdateUI();
		}

		private void zoomoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CancelCropping();

			// Starts at index 1 so the smallest step, 0.1, has no predecessor.
			for (int i = 1; i < _availableZoomFactors.Length; i++)
			{
				if (!(_availableZoomFactors[i] != ZoomFactor))
				{
					ZoomFactor = _availableZoomFactors[i - 1];
					break;
				}
			}

			UpdateUI();
		}

		private void zoom100ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				CancelCropping();
				ZoomFactor = 1.0;
				UpdateUI();
			}
		}

		private void EditImageForm_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// Restores the saved window state before centring and loading the image.
				Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreState(this);
				CenterToParent();
				PicturePanel.BackColor = PictureBox.BackColor;
				ReloadImage();
				UpdateUI();

				// The saved zoom is applied after the image loads; setting ZoomFactor rebuilds the
				// display at that zoom. The current zoom is passed as the default when no value is
				// stored.
				ZoomFactor =
					Zeta.EnterpriseLibrary.Common.ConvertHelper.ToDouble(
						Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreValue("EditImageDialog.ZoomFactor",
						                                                                           ZoomFactor));
			}
		}

		private void EditImageForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!DesignMode)
			{
				Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveState(this);
				Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveValue("EditImageDialog.ZoomFactor", ZoomFactor);
				// Images are freed on every close, so the image is saved by the OK handler before
				// this runs.
				FreeResources();
			}
		}

		private void PictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (!DesignMode)
			{
				if (IsCroppingActive)
				{
					// Records which handle, if any, was pressed; a press outside the handles
					// stores -1 and starts no drag.
					_mouseDragIndex = CropHitTest(new Point(e.X, e.Y));
				}
			}
		}

		private void PictureBox_MouseLeave(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// The cursor is kept during a drag so it does not flicker when the pointer leaves
				// the picture.
				if (IsCroppingActive && _mouseDragIndex < 0)
				{
					Cursor = Cursors.Default;
				}
			}
		}

		private void PictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (!DesignMode)
			{
				if (IsCroppingActive)
				{
					int curPos = CropHitTest(new Point(e.X, e.Y));
					// With no button down, the pointer only picks the cursor that matches the
					// handle it is over.
					if (e.Button == MouseButtons.None)
					{
						if (curPos >= 0)
						{
							Cursor = _cropCursors[curPos];
						}
						else
						{
							Cursor = Cursors.Default;
						}
					}
					else if (_mouseDragIndex >= 0)
					{
						Rectangle rect = _realCropRectangle;

						// Converts the display position to real pixels by dividing by the zoom. At
						// zoom 0.5, mouse x 300 becomes real x 600.
						int x = (int) (e.X/ZoomFactor);
						int y = (int) (e.Y/ZoomFactor);

						int left = rect.Left;
						int top = rect.Top;
						int right = rect.Right;
						int bottom = rect.Bottom;

						// Corner handles move two sides and edge handles move one; the others keep
						// their current values.
						switch (_mouseDragIndex)
						{
							case 0:
								left = x;
								top = y;
								break;
							case 1:
								right = x;
								top = y;
								break;
							case 2:
								left = x;
								bottom = y;
								break;
							case 3:
								right = x;
								bottom = y;
								break;
							case 4:
								top = y;
								break;
							case 5:
								right = x;
								break;
							case 6:
								bottom = y;
								break;
							case 7:
								left = x;
								break;
						}

						// Adjust boudaries
						if (left > _realImage.Width - 1)
						{
							left = _realImage.Width - 1;
						}
						if (top > _realImage.Height - 1)
						{
							top = _realImage.Height - 1;
						}
						if (right < left)
						{
							// A side dragged past its opposite side collapses to one pixel beyond
							// it. Example: left 500 against right 400 sets right to 501.
							right = left + 1;
						}
						if (bottom < top)
						{
							bottom = top + 1;
						}

						// Clamps the rectangle to the image bounds after the crossing fix-up.
						if (left < 0)
						{
							left = 0;
						}
						if (top < 0)
						{
							top = 0;
						}
						if (right > _realImage.Width)
						{
							right = _realImage.Width;
						}
						if (bottom > _realImage.Height)
						{
							bottom = _realImage.Height;
						}

						_realCropRectangle = new Rectangle(left, top, right - left, bottom - top);
						// A non-forced rebuild only redraws the frame on a fresh clone, with no
						// rescaling or scroll reset.
						UpdateDisplayImageFromRealImage(false);
					}
				}
			}
		}

		private void PictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (IsCroppingActive)
			{
				// Ends the drag so later moves with no handle grabbed only change the cursor.
				_mouseDragIndex = -1;
			}
		}

		/// <summary>
		/// Makes the PictureBox at least as large as the panel's client area and, on each axis, as
		/// large as the display image when that is bigger. It then scrolls to the top-left.
		/// </summary>
		private void PicturePanel_SizeChanged(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				if (_displayImage == null)
				{
					PictureBox.Width = PicturePanel.ClientRectangle.Width;
					PictureBox.Height = PicturePanel.ClientRectangle.Height;
				}
				else
				{
					if (_displayImage.Width > PicturePanel.ClientRectangle.Width)
					{
						PictureBox.Width = _displayImage.Width;
					}
					else
					{
						PictureBox.Width = PicturePanel.ClientRectangle.Width;
					}
					if (_displayImage.Height > PicturePanel.ClientRectangle.Height)
					{
						PictureBox.Height = _displayImage.Height;
					}
					else
					{
						PictureBox.Height = PicturePanel.ClientRectangle.Height;
					}
				}

				PicturePanel.ScrollControlIntoView(PictureBox);
				PicturePanel.AutoScrollPosition = new Point(0, 0);
			}
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				// Commits a pending crop before saving; the button's OK dialog result then closes
				// the form.
				if (IsCroppingActive)
				{
					FinishCropping();
				}
				SaveImage();
			}
		}

		private void cmdHelp_Click(object sender, EventArgs e)
		{
			ExecuteHelp();
		}

		private void EditImageForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (!DesignMode)
			{
				// Crop handling
				if (IsCroppingActive)
				{
					// Escape discards the crop and Return applies it; the keys only matter while
					// cropping.
					if (e.KeyCode == Keys.Escape)
					{
						CancelCropping();
						e.Handled = true;
					}
					else if (e.KeyCode == Keys.Return)
					{
						FinishCropping();
						e.Handled = true;
					}

					UpdateUI();
				}
			}
		}

		#endregion
	}
}
