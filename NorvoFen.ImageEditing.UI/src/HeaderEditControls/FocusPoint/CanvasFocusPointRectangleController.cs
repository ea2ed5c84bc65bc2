/*
 * Draws and edits a focus point over the canvas picture box. A mouse click or a left-button drag
 * sets a screen position clamped to the picture box, and Paint draws a crosshair, a bullet and a
 * percentage label. Screen positions are converted to image pixels using the ratio of picture box
 * size to working copy size, and from image pixels to percentages of the image. The position lives
 * only in _focusPointOnScreen, and nothing is drawn until it is set. RealPointChanged is raised
 * from inside painting, so listeners learn of a change only after a repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.ImageEditing.UI.Canvas;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Crop;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.FocusPoint
{
    internal sealed class CanvasFocusPointRectangleController
    {
        #region Constructors

        public CanvasFocusPointRectangleController(ImageCanvasControl canvasControl)
        {
            _canvasControl = canvasControl;
            // Subscribes to canvas events right away. Attach is guarded by a flag, so a later
            // Attach call does not subscribe twice.
            Attach();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Reads as the origin while no point has been set; the paint handler checks
        /// _focusPointOnScreen for null before drawing.
        /// </summary>
        private PointF focusPointOnScreen => _focusPointOnScreen ?? PointF.Empty;

        //==========================================================================
        private PointF RealFocusPoint
        {
            get
            {
                var imageSize = _canvasControl.GetWorkingCopyImage().Size;
                var canvasSize = _canvasControl.CanvasPictureBox.Size;

                // Achtung! Könnte missverstanden werden!
                var xFactor = canvasSize.Width / (float)imageSize.Width;
                var yFactor = canvasSize.Height / (float)imageSize.Height;

                var focusPointOnScreen = this.focusPointOnScreen;
                // Example: a 2000x1000 image shown in a 500x250 picture box gives factors of 0.25,
                // so screen (100, 50) maps to image (400, 200).
                var point = new PointF(focusPointOnScreen.X / xFactor, focusPointOnScreen.Y / yFactor);

                return point;
            }
            // Setting converts back to screen coordinates through PositionFocusPoint, which
            // truncates to whole pixels.
            set => PositionFocusPoint(value, true);
        }

        //==========================================================================
        public PointF RealFocusPointPercentage
        {
            get
            {
                var pointOffsetsInImage = RealFocusPoint;
                var imageSize = _canvasControl.GetWorkingCopyImage().Size;
                // Continuing the example, image point (400, 200) in a 2000x1000 image gives (20,
                // 20) percent.
                var xPercentage = pointOffsetsInImage.X / imageSize.Width;
                var yPercentage = pointOffsetsInImage.Y / imageSize.Height;

                return new PointF(xPercentage * 100, yPercentage * 100);
            }
            set
            {
                var imageSize = _canvasControl.GetWorkingCopyImage().Size;
                // Percent values are divided by 100 and scaled by the image size. For example, 50
                // percent of 2000x1000 gives image (1000, 500), which PositionFocusPoint maps to
                // screen (250, 125).
                var xOffset = value.X / 100;
                var yOffset = value.Y / 100;

                RealFocusPoint = new PointF(xOffset * imageSize.Width, yOffset * imageSize.Height);
            }
        }
        //==========================================================================

        #endregion
        #region Public Methods

        public void Attach()
        {
            // The flag keeps Attach and Detach idempotent, so handlers are never added or removed
            // twice.
            if (!_attached)
            {
                _canvasControl.CanvasPictureBox.MouseDown += CanvasPictureBox_MouseDown;
                _canvasControl.CanvasPictureBox.MouseMove += CanvasPictureBox_MouseMove;
                _canvasControl.CanvasPictureBox.Paint += CanvasPictureBox_Paint;

                _canvasControl.CanvasPanel.Scroll += CanvasPanel_Scroll;

                _attached = true;
            }
        }

        public void Detach()
        {
            if (_attached)
            {
                _canvasControl.CanvasPictureBox.MouseDown -= CanvasPictureBox_MouseDown;
                _canvasControl.CanvasPictureBox.MouseMove -= CanvasPictureBox_MouseMove;
                _canvasControl.CanvasPictureBox.Paint -= CanvasPictureBox_Paint;

                _canvasControl.CanvasPanel.Scroll -= CanvasPanel_Scroll;

                _attached = false;
            }
        }

        private void CanvasPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // Forces a repaint so the overlay is redrawn after the panel scrolls.
            _canvasControl.CanvasPictureBox.Invalidate();
        }

        #endregion

        #region Private Methods

        private void changeMouseCursor()
        {
            _canvasControl.CanvasPictureBox.Cursor = Cursors.Hand;
        }

        private void CanvasPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            changeMouseCursor();

            // Any mouse button sets the point on press.
            adjustSelectionRectangle(e.Location);

            _canvasControl.CanvasPictureBox.Invalidate();
        }

        private void CanvasPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Only moves with the left button held change the point; plain hovering does nothing.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                changeMouseCursor();

                adjustSelectionRectangle(e.Location);
                
                _canvasControl.CanvasPictureBox.Invalidate();
            }
        }

        private void adjustSelectionRectangle(PointF fpOnScreen)
        {
            _focusPointOnScreen = fpOnScreen;
            // The stored point is clamped to the picture box. For example, with a 500x250 box, a
            // drag to (-10, 300) is stored as (0, 250).
            _focusPointOnScreen = limitResizeRectancle(_focusPointOnScreen ?? PointF.Empty);
        }


        //==========================================================================
        private PointF limitResizeRectancle(PointF pos)
        {
            pos = new PointF(Math.Max(pos.X, 0), Math.Max(pos.Y, 0));
            pos = new PointF(Math.Min(pos.X, _canvasControl.CanvasPictureBox.Width),
                Math.Min(pos.Y, _canvasControl.CanvasPictureBox.Height));

            return pos;
        }
        //==========================================================================


        
        private void CanvasPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until a click or PositionFocusPoint has set a point.
            if (_focusPointOnScreen != null)
            {
                // The crosshair is drawn before the text, so the label sits on top of the lines.
                paintFullCrosshairLinesXAndY(e.Graphics);
                paintDimensionsText(e.Graphics);

            }
        }

        private void paintDimensionsText(Graphics graphics)
        {
            var focusPointOnScreen = this.focusPointOnScreen;

            using (var brushWhite = new SolidBrush(Color.FromArgb(220, Color.White)))
            {
                using (var brushBlack = new SolidBrush(Color.FromArgb(220, Color.Black)))
                {

                    var realFP = RealFocusPointPercentage;
                    // This call during painting is where RealPointChanged gets raised.
                    checkHandleRealFocusPointChanged();

                    // Math.Round rounds midpoints to even by default, so 12.5 shows as 12.
                    var textToPaint = $"{Math.Round(realFP.X)} % / {Math.Round(realFP.Y)} %";
                    
                    var font = ProducerSkinManager.Instance.Common.DialogSmallControlFont;
                    // Text bekommen
                    var sizeF = graphics.MeasureString(textToPaint, font);

                    // In welche Ecke können wir am besten dranhängen...
                    float marginX = sizeF.Height / 2;
                    // The margin is half the text height on both axes, and by default the label
                    // goes below and to the right of the point.
                    float marginY = marginX;

                    float x = focusPointOnScreen.X + marginX;
                    float y = focusPointOnScreen.Y + marginY;
                    
                    var sizeOfControl = _canvasControl.CanvasPictureBox.Size;

                    // If the label would run past the bottom or right edge, it flips above or to
                    // the left of the point. Example: box height 250, text height 20, margin 10,
                    // point y 240; 240 + 10 + 20 exceeds 250, so y becomes 240 - 10 - 20 = 210.
                    if (y + sizeF.Height > sizeOfControl.Height)
                        y = focusPointOnScreen.Y - marginY - sizeF.Height;
                    if (x + sizeF.Width > sizeOfControl.Width)
                        x = focusPointOnScreen.X - marginX - sizeF.Width;

                    // If the flipped position is still negative, the label is not drawn in this
                    // paint.
                    if (y < 0)
                        return;
                    if (x < 0)
                        return;

                    // The white text is drawn first, then the black text one pixel down and to the
                    // right over it.
                    graphics.DrawString(textToPaint, font, brushWhite, x, y);

                    graphics.DrawString(textToPaint, font, brushBlack, x + 1, y + 1);
                }
            }
        }

        #endregion
        #region Internal Enums and Structures

        public event EventHandler<RealPointChangedEventArgs> RealPointChanged;

        
        private void checkHandleRealFocusPointChanged()
        {
            var realFocusPoint = RealFocusPoint;
            // The image-pixel points are compared exactly. _prevRealFocusPoint starts at the
            // origin, so a first point that maps to (0, 0) raises no event.
            if (realFocusPoint != _prevRealFocusPoint)
            {
                _prevRealFocusPoint = realFocusPoint;
                // The event carries the percentage, recomputed here, rather than the image-pixel
                // point just compared.
                RealPointChanged?.Invoke(this, new RealPointChangedEventArgs(RealFocusPointPercentage));
            }
        }

        //==========================================================================
        private void paintFullCrosshairLinesXAndY(Graphics graphics)
        {
            ImageExceptionProtector.Protect(delegate
            {
                // A 2-pixel gray pen is drawn first, then a 1-pixel white pen along the same line,
                // giving a white line edged in gray.
                Pen horLinePen = new Pen(Color.FromArgb(200, Color.Gray), 2);
                horLinePen.DashStyle = DashStyle.Solid;

                using (Pen pen = horLinePen)
                {
                    Pen horLinePen2 = new Pen(Color.FromArgb(200, Color.White), 1);
                    horLinePen2.DashStyle = DashStyle.Solid;

                    using (Pen pen2 = horLinePen2)
                    {
                        var fp = focusPointOnScreen;

                        // Both lines span the full width or height of the picture box through the
                        // point.
                        graphics.DrawLine(pen, 0, fp.Y, _canvasControl.CanvasPictureBox.Width, fp.Y);
                        graphics.DrawLine(pen2, 0, fp.Y, _canvasControl.CanvasPictureBox.Width, fp.Y);

                        graphics.DrawLine(pen, fp.X, 0, fp.X, _canvasControl.CanvasPictureBox.Height);
                        graphics.DrawLine(pen2, fp.X, 0, fp.X, _canvasControl.CanvasPictureBox.Height);

                        var img = UIImageEditingResourcesHolder.Bullet;
                        // The bullet image is centered on the point, with its offset truncated to
                        // whole pixels.
                        graphics.DrawImageUnscaled(img, (int)(fp.X - img.Width / 2f), (int)(fp.Y - img.Height / 2f));
                    }
                }

            });
        }
        //==========================================================================

        #endregion

        public void ExtendedPositionFocusPointPercentage(PointF pointPercentage)
        {
            // The setter already positions the point. Reading RealFocusPoint back and positioning
            // again recomputes the screen point from the already truncated one.
            RealFocusPointPercentage = pointPercentage;
            var rr = RealFocusPoint;
            PositionFocusPoint(rr, true);
        }

        #region Private Members

        //==========================================================================
        private void PositionFocusPoint(PointF point, bool adjustFactor)
        {
            // With adjustFactor set, the point is taken as image pixels, scaled to the picture box
            // and truncated toward zero; without it, the point is used as screen coordinates.
            if (adjustFactor)
            {
                var imageSize = _canvasControl.GetWorkingCopyImage().Size;
                var canvasSize = _canvasControl.CanvasPictureBox.Size;

                // Achtung! Könnte missverstanden werden!
                var xFactor = canvasSize.Width / (float)imageSize.Width;
                var yFactor = canvasSize.Height / (float)imageSize.Height;

                point = new PointF((int)(point.X * xFactor), (int)(point.Y * yFactor));

            }

            // Unlike mouse input, this value is stored without clamping to the picture box.
            _focusPointOnScreen = point;
            _canvasControl.CanvasPictureBox.Invalidate();
        }
        //==========================================================================

        private readonly ImageCanvasControl _canvasControl;
        private bool _attached;
        /// <summary>
        /// The last image-pixel point reported through RealPointChanged, used to suppress repeated
        /// events.
        /// </summary>
        private PointF _prevRealFocusPoint;
        /// <summary>
        /// Null until the first set; a non-null value turns on the overlay drawing in Paint.
        /// </summary>
        private PointF? _focusPointOnScreen;
        #endregion
    }
}
