/*
 * Shows a working copy of an image in a stretching PictureBox, sized to a zoom percentage inside
 * an auto-scrolling panel. It keeps the original so the working copy can be rebuilt by replaying
 * the store controller's operations, so Initialize must run before RecalculateWorkingCopy.
 * SetImages, ZoomToFitWindow and Ctrl plus wheel all go through Zoom, which resizes and recenters
 * the box and raises Zoomed. A replacement control can cover the panel during an edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ImageEditing.UI.Canvas
{
    /// <summary>
    /// Shows the working copy of the edited image in a scrollable panel at a zoom percentage, keeps
    /// the original beside it, and can give its place to a replacement control for an edit.
    /// </summary>
    public class ImageCanvasControl : DevExpressXtraUserControlBase
    {
        private UIControlsController _uiController;
        private Image _workingCopyImage;
        private Image _originalImage;
        private int _zoomPercent = 100;
        private ICanvasReplacementControl _replacement;
        private Point _panStart;

        public ImageCanvasControl()
        {
            CanvasPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            CanvasPictureBox = new PictureBox { SizeMode = PictureBoxSizeMode.StretchImage, Location = Point.Empty };
            CanvasPanel.Controls.Add(CanvasPictureBox);
            Controls.Add(CanvasPanel);

            // Skin color and mouse handlers are attached only at run time, not in the designer.
            if (!DesignModeHelper.IsDesignMode)
            {
                CanvasPanel.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
                CanvasPanel.Resize += (s, e) => centerPictureBox();
                CanvasPictureBox.MouseDown += canvasPictureBox_MouseDown;
                CanvasPictureBox.MouseMove += canvasPictureBox_MouseMove;
                CanvasPanel.MouseWheel += canvasPanel_MouseWheel;
            }
        }

        public Panel CanvasPanel { get; }

        public PictureBox CanvasPictureBox { get; }

        public bool AllowPanWithMouse { get; set; } = true;

        public bool AllowZoomWithMouse { get; set; } = true;

        /// <summary>
        /// Set by an edit whose result has transparent parts, so that the image is saved as PNG.
        /// </summary>
        public bool NeedPng { get; set; }

        public bool HasImage => _workingCopyImage != null;

        public event EventHandler<ZoomedEventArgs> Zoomed;

        public void Initialize(UIControlsController uiController)
        {
            _uiController = uiController;
        }

        public Image GetOriginalImage() => _originalImage;

        public Image GetWorkingCopyImage() => _workingCopyImage;

        public void SetImages(Image workingCopyImage, Image originalImage, bool forcePictureBoxResize, bool forceApplyImagesAgain)
        {
            // Taken before the fields change. A null on either side counts as a size change, so
            // showing a first image or clearing it rezooms.
            var sizeChanged = _workingCopyImage == null || workingCopyImage == null || _workingCopyImage.Size != workingCopyImage.Size;

            // A null original keeps the current one, which RecalculateWorkingCopy relies on to
            // swap only the working copy.
            if (originalImage != null)
            {
                _originalImage = originalImage;
            }

            if (!ReferenceEquals(_workingCopyImage, workingCopyImage) || forceApplyImagesAgain)
            {
                _workingCopyImage = workingCopyImage;
                CanvasPictureBox.Image = workingCopyImage;
            }

            // A new size needs Zoom to recompute the box; the same size only needs a repaint.
            if (sizeChanged || forcePictureBoxResize)
            {
                Zoom(_zoomPercent);
            }
            else
            {
                CanvasPictureBox.Invalidate();
            }
        }

        public void RecalculateWorkingCopy(bool useEmbeddedColorManagement)
        {
            if (_originalImage == null) return;

            // The replay works on a clone, so the original stays as it is and feeds every later
            // recalculation.
            var workingCopy = _uiController.StoreController.ReplayStoredImageOperations(_originalImage, useEmbeddedColorManagement);
            SetImages(workingCopy, null, true, true);
        }

        public void ResetImage()
        {
            _workingCopyImage = null;
            _originalImage = null;
            CanvasPictureBox.Image = null;
            CanvasPictureBox.Size = Size.Empty;
            NeedPng = false;
        }

        public void Zoom(int percent)
        {
            // Kept at least 1; for example, a 1000 by 600 image at 25 gives a 250 by 150 box.
            _zoomPercent = Math.Max(1, percent);

            if (_workingCopyImage != null)
            {
                // Each side is at least one pixel: a 3 pixel wide image at 10 gives 0.3, which
                // rounds to 0 and becomes 1.
                CanvasPictureBox.Size = new Size(
                    Math.Max(1, (int)Math.Round(_workingCopyImage.Width * _zoomPercent / 100.0)),
                    Math.Max(1, (int)Math.Round(_workingCopyImage.Height * _zoomPercent / 100.0)));
                centerPictureBox();
                CanvasPictureBox.Invalidate();
            }

            Zoomed?.Invoke(this, new ZoomedEventArgs(_zoomPercent));
        }

        /// <summary>
        /// Zooms so that the whole working copy fits the visible area, never above 100 %; returns the percentage.
        /// </summary>
        public int ZoomToFitWindow()
        {
            if (_workingCopyImage == null) return _zoomPercent;

            var area = CanvasPanel.ClientSize;
            var factor = Math.Min(area.Width / (double)_workingCopyImage.Width, area.Height / (double)_workingCopyImage.Height);
            // For example, an 800 by 600 area and a 1600 by 900 image give factors 0.5 and 0.67,
            // so 50. A 400 by 300 image gives 2.0, which is capped to 100.
            var percent = Math.Max(1, Math.Min(100, (int)Math.Floor(factor * 100.0)));

            Zoom(percent);
            return percent;
        }

        public void ReplaceWith(ICanvasReplacementControl replacement)
        {
            RemoveReplacement();

            _replacement = replacement;
            var control = replacement.ReplacementControl;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            // The panel is hidden, not removed, so its image and scroll position come back when
            // RemoveReplacement shows it.
            CanvasPanel.Visible = false;
            control.BringToFront();
        }

        public void RemoveReplacement()
        {
            if (_replacement == null) return;

            Controls.Remove(_replacement.ReplacementControl);
            _replacement = null;
            CanvasPanel.Visible = true;
        }

        private void centerPictureBox()
        {
            var area = CanvasPanel.ClientSize;
            var size = CanvasPictureBox.Size;
            // Each axis is centered while the box is smaller than the area, and pinned to 0
            // otherwise. Adding AutoScrollPosition, which is negative when scrolled, places the
            // box correctly in a scrolled panel. For example, an area 800 wide and a box 400 wide
            // give 200.
            CanvasPictureBox.Location = new Point(
                Math.Max(0, (area.Width - size.Width) / 2) + CanvasPanel.AutoScrollPosition.X,
                Math.Max(0, (area.Height - size.Height) / 2) + CanvasPanel.AutoScrollPosition.Y);
        }

        private void canvasPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            _panStart = e.Location;
        }

        private void canvasPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (!AllowPanWithMouse || e.Button != MouseButtons.Left) return;

            var scroll = CanvasPanel.AutoScrollPosition;
            // AutoScrollPosition reads negative but is set with positive values, hence the
            // negation. If it reads -50 and the mouse is dragged 10 pixels right, it is set to 40,
            // so the content follows the mouse.
            CanvasPanel.AutoScrollPosition = new Point(
                -scroll.X - (e.X - _panStart.X),
                -scroll.Y - (e.Y - _panStart.Y));
        }

        private void canvasPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // Zooms only while Ctrl is held. Each wheel step changes the percentage by 10, so
            // scrolling down from 5 gives -5, which Zoom raises to 1.
            if (!AllowZoomWithMouse || (ModifierKeys & Keys.Control) == 0) return;

            Zoom(_zoomPercent + (e.Delta > 0 ? 10 : -10));
        }
    }
}
