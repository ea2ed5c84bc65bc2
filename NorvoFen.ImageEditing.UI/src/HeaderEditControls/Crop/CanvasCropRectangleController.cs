/*
 * Lets the user move and resize a crop selection over the image shown in the canvas picture box,
 * and paints that selection with a darkened surround, handles and a size label. The selection is
 * kept as two corner points in picture-box client coordinates; public members convert to and from
 * working-copy image pixels by the ratio of the picture-box size to the image size. The mouse
 * never creates a selection: one must first be placed through PositionRectangle,
 * ExtendedPositionRectangle or the RealSelectionRectangle setter. After that, a press records
 * which handle was hit, and each later left-button move feeds its delta to a resize routine chosen
 * by the current crop ratio. Every change invalidates the picture box, and the paint handler draws
 * the frame and raises RealSizeChanged when the size in image pixels differs from the last painted
 * one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.ImageEditing.UI.Canvas;
using NorvoFen.ImageEditing.UI.UIImageOperations;
using NorvoFen.ImageEditing.UI.UIImageOperations.ReferencedGraphics.Handling;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Crop
{
    /// <summary>
    /// Owns the crop interaction for one canvas control and subscribes to its events as soon as it
    /// is constructed.
    /// </summary>
    internal sealed class CanvasCropRectangleController
    {
        public CanvasCropRectangleController(
            ImageCanvasControl canvasControl
            )
        {
            // The canvas supplies the picture box whose client area is the coordinate space for
            // every stored point, and also the working-copy image used for scaling.
            _canvasControl = canvasControl;
            // Attaching here means mouse and paint handling start at construction; Detach is the
            // only way to stop them.
            Attach();
        }

        private readonly ImageCanvasControl _canvasControl;
        private bool _attached;
        private CropRatio _ratio;
        /// <summary>
        /// The handle grabbed by the last mouse press; it stays None when the press missed the
        /// selection, so a later drag does nothing.
        /// </summary>
        private MouseHit _startHit;
        /// <summary>
        /// Size in image pixels as of the last paint; it starts at zero width and height, so the
        /// first painted non-empty selection raises RealSizeChanged.
        /// </summary>
        private SizeF _prevRealSelectionRectangleSize;
        /// <summary>
        /// The two corner points of the selection in picture-box coordinates. Resizing can leave
        /// the start point right of or below the end point, so readers normalise them through
        /// getSelectionRectangle.
        /// </summary>
        private PointF? _startPos;
        /// <summary>
        /// Mouse position at the previous drag step, so each move applies only the distance covered
        /// since the last event and not since the press.
        /// </summary>
        private PointF? _tempStartPos;
        private PointF? _endPos;

        #region SelectionRectangle 

        /// <summary>
        /// Normalised selection in picture-box coordinates, or RectangleF.Empty while either corner
        /// is unset; the hit tests treat Empty as having no selection.
        /// </summary>
        private RectangleF selectionRectangle
        {
            get
            {
                if (!_startPos.HasValue || !_endPos.HasValue)
                {
                    return RectangleF.Empty;
                }
                return getSelectionRectangle(_startPos.Value, _endPos.Value);
            }
        }
        /// <summary>
        /// Selection in working-copy image pixels. The getter divides by the display scale; for
        /// example, a 2000×1000 image shown at 500×250 gives a factor of 0.25, so a display
        /// rectangle (100,50,200,100) becomes (400,200,800,400). The setter scales the other way
        /// through PositionRectangle.
        /// </summary>
        public RectangleF RealSelectionRectangle
        {
            get
            {
                var workingCopyImageSize = _canvasControl.GetWorkingCopyImage().Size;
                var currentImageSize = _canvasControl.CanvasPictureBox.Size;

                float xFactor = (float)currentImageSize.Width / workingCopyImageSize.Width;
                float yFactor = (float)currentImageSize.Height / workingCopyImageSize.Height;

                var s = selectionRectangle;
                var actualRectangle = new RectangleF(s.X / xFactor, s.Y / yFactor, s.Width / xFactor, s.Height / yFactor);

                return actualRectangle;
            }
            set
            {
                PositionRectangle(value, true);
            }
        }


        /// <summary>
        /// The four edge midpoints of a rectangle: A is the left, B the top, C the right and D the
        /// bottom. These serve as the drag handles and bullet positions for circle and ellipse
        /// crops.
        /// </summary>
        private struct SelectionCircle
        {
            public static implicit operator SelectionCircle(RectangleF r)
            {
                var lm = new PointF(r.Left, r.Top + r.Height/2f);
                var tm = new PointF(r.Left + r.Width/2f, r.Top);
                var rm = new PointF(r.Right, r.Top + r.Height/2f);
                var bm = new PointF(r.Left + r.Width/2f, r.Bottom);

                var result = new SelectionCircle
                                 {
                                     A = lm,
                                     B = tm,
                                     C = rm,
                                     D = bm,
                                 };
                return result;
            }

            public PointF A { get; private set; }
            public PointF B { get; private set; }
            public PointF C { get; private set; }
            public PointF D { get; private set; }

        }

        #endregion

        /// <summary>
        /// Circle and Ellipse ratios both crop as a circle shape; every other ratio crops as a
        /// rectangle.
        /// </summary>
        public CropImageOperation.CropType CropType
        {
            get
            {
                switch (_ratio)
                {
                    case CropRatio.Circle:
                    case CropRatio.Ellipse:
                        return CropImageOperation.CropType.Circle;
                    default:
                        return CropImageOperation.CropType.Rectangle;
                }
            }
        }

        #region Eventing

        /// <summary>
        /// The _attached flag keeps repeated calls from subscribing the handlers twice, which would
        /// apply each drag delta twice per move.
        /// </summary>
        public void Attach()
        {
            if (!_attached)
            {
                _canvasControl.CanvasPictureBox.MouseDown += CanvasPictureBox_MouseDown;
                _canvasControl.CanvasPictureBox.MouseMove += CanvasPictureBox_MouseMove;
                _canvasControl.CanvasPictureBox.Paint += CanvasPictureBox_Paint;
                _canvasControl.CanvasPanel.Scroll += CanvasPanel_Scroll;
                _attached = true;
            }
        }

        /// <summary>
        /// Removes exactly the four handlers Attach added; it does nothing when not attached.
        /// </summary>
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

        #endregion

        #region Eventing

        /// <summary>
        /// Scrolling the panel does not otherwise repaint the picture box, so it is invalidated to
        /// redraw the overlay and frame.
        /// </summary>
        private void CanvasPanel_Scroll(object sender, ScrollEventArgs e)
        {
            _canvasControl.CanvasPictureBox.Invalidate();
        }

        #endregion

        #region hitTest

        /// <summary>
        /// Circle and Ellipse use the midpoint-handle and ellipse-equation test; all other ratios
        /// use the corner and edge test.
        /// </summary>
        private MouseHit hitTest()
        {
            switch (_ratio)
            {
                case CropRatio.Circle:
                case CropRatio.Ellipse:
                    return hitTestCircle();
                default:
                    return hitTestRectangle();
            }
        }

        /// <summary>
        /// Reads the cursor from Control.MousePosition, not from event arguments, so it can be
        /// called from any handler. Each handle is a 20×20 box centred on an edge midpoint, tested
        /// in the order left, top, right, bottom, and the first match wins.
        /// </summary>
        private MouseHit hitTestCircle()
        {
            var cursorpos = _canvasControl.CanvasPictureBox.PointToClient(Control.MousePosition);
            var cursorrect = new RectangleF(cursorpos, new SizeF(1, 1));

            var r = selectionRectangle;

            if (r == RectangleF.Empty)
            {
                return MouseHit.None;
            }

            SelectionCircle c = r;
            var hitRect = new RectangleF(c.A.X - 10, c.A.Y - 10, 20, 20);
            if (hitRect.IntersectsWith(cursorrect))
                return MouseHit.Left;

            hitRect = new RectangleF(c.B.X - 10, c.B.Y - 10, 20, 20);
            if (hitRect.IntersectsWith(cursorrect))
                return MouseHit.Top;

            hitRect = new RectangleF(c.C.X - 10, c.C.Y - 10, 20, 20);
            if (hitRect.IntersectsWith(cursorrect))
                return MouseHit.Right;

            hitRect = new RectangleF(c.D.X - 10, c.D.Y - 10, 20, 20);
            if (hitRect.IntersectsWith(cursorrect))
                return MouseHit.Bottom;

            var x = cursorpos.X;
            var y = cursorpos.Y;

            // Centre (h,k) and semi-axes (a,b) of the ellipse inscribed in the selection. A point
            // is inside when (x-h)²/a² + (y-k)²/b² ≤ 1; for the rectangle (0,0,200,100), the point
            // (150,50) gives 0.25²·4 = 0.25 and counts as Inside.
            var h = r.Left + (r.Right - r.Left)/2;
            var k = r.Top + (r.Bottom - r.Top)/2;
            var a = (r.Right - r.Left)/2;
            var b = (r.Bottom - r.Top)/2;

            var eq = Math.Pow(x - h, 2)/Math.Pow(a, 2) + Math.Pow(y - k, 2)/Math.Pow(b, 2);

            if (eq <= 1)
            {
                return MouseHit.Inside;
            }

            return MouseHit.None;
        }

        /// <summary>
        /// Corners are 20×20 boxes and are tested before the edges, so they win where they overlap.
        /// Each edge strip is 10 wide and stops 10 pixels short of both corners. The interior is
        /// tested last.
        /// </summary>
        private MouseHit hitTestRectangle()
        {
            var cursorpos = _canvasControl.CanvasPictureBox.PointToClient(Control.MousePosition);
            var cursorrect = new RectangleF(cursorpos, new SizeF(1, 1));

            var r = selectionRectangle;

            if (r == RectangleF.Empty)
            {
                return MouseHit.None;
            }

            var hitRect = new RectangleF(r.Left - 10, r.Top - 10, 20, 20);
            if (hitRect.IntersectsWith(cursorrect))
                return MouseHit.LeftTop;

            hitRect = new RectangleF(r.Right - 10, r.Top - 10, 20, 20);
            if (hitRect.IntersectsWith(cursorrect))
                return MouseHit.RightTop;

            hitRect = new RectangleF(r.Right - 10, r.Bottom - 10, 20, 20);
            if (hitRect.IntersectsWith(cursorrect))
                return MouseHit.RightBottom;

            hitRect = new RectangleF(r.Left - 10, r.Bottom - 10, 20, 20);
            if (hitRect.IntersectsWith(cursorrect))
                return MouseHit.LeftBottom;

            // Edge hits pass through limitBorderHitsToRatio, so with any fixed ratio a click on an
            // edge falls through to the remaining checks and only corners resize.
            hitRect = new RectangleF(r.Left + 10, r.Top - 5, r.Width - 20, 10);
            if (hitRect.IntersectsWith(cursorrect))
                return limitBorderHitsToRatio(MouseHit.Top);

            hitRect = new RectangleF(r.Right - 5, r.Top + 10, 10, r.Height - 20);
            if (hitRect.IntersectsWith(cursorrect))
                return limitBorderHitsToRatio(MouseHit.Right);

            hitRect = new RectangleF(r.Left + 10, r.Bottom - 5, r.Width - 20, 10);
            if (hitRect.IntersectsWith(cursorrect))
                return limitBorderHitsToRatio(MouseHit.Bottom);

            hitRect = new RectangleF(r.Left - 5, r.Top + 10, 10, r.Height - 20);
            if (hitRect.IntersectsWith(cursorrect))
                return limitBorderHitsToRatio(MouseHit.Left);

            if (r.IntersectsWith(cursorrect))
                return MouseHit.Inside;

            return MouseHit.None;
        }


        /// <summary>
        /// Only the Custom ratio may drag a single edge; any other ratio turns the edge hit into
        /// None.
        /// </summary>
        private MouseHit limitBorderHitsToRatio(MouseHit mouseHit)
        {
            return _ratio == CropRatio.Custom ? mouseHit : MouseHit.None;
        }

        #endregion

        #region MouseCursor

        /// <summary>
        /// Shows a resize cursor matching the handle under the pointer: diagonal cursors for
        /// corners, horizontal or vertical ones for edges, a move cursor inside, and the default
        /// cursor elsewhere.
        /// </summary>
        private void changeMouseCursor()
        {
            var mh = hitTest();
            Cursor cur;
            switch (mh)
            {
                case MouseHit.None:
                    cur = Cursors.Default;
                    break;
                case MouseHit.LeftTop:
                    cur = Cursors.SizeNWSE;
                    break;
                case MouseHit.Top:
                    cur = Cursors.SizeNS;
                    break;
                case MouseHit.RightTop:
                    cur = Cursors.SizeNESW;
                    break;
                case MouseHit.Right:
                    cur = Cursors.SizeWE;
                    break;
                case MouseHit.RightBottom:
                    cur = Cursors.SizeNWSE;
                    break;
                case MouseHit.Bottom:
                    cur = Cursors.SizeNS;
                    break;
                case MouseHit.LeftBottom:
                    cur = Cursors.SizeNESW;
                    break;
                case MouseHit.Left:
                    cur = Cursors.SizeWE;
                    break;
                case MouseHit.Inside:
                    cur = Cursors.SizeAll;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            _canvasControl.CanvasPictureBox.Cursor = cur;
        }

        #endregion


        #region Eventing

        /// <summary>
        /// Any mouse button starts a possible drag, but MouseMove acts only while the left button
        /// is held. A press that misses the selection resets _startHit to None, which disables
        /// dragging until the next press.
        /// </summary>
        private void CanvasPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            var mh = hitTest();
            _startHit = MouseHit.None;
            if (mh != MouseHit.None)
            {
                _tempStartPos = e.Location;
                _startHit = hitTest();
            }
        }


        /// <summary>
        /// With no button held, the move only updates the cursor, so the cursor always reflects the
        /// handle under the pointer before a press.
        /// </summary>
        private void CanvasPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                changeMouseCursor();
                return;
            }

            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The delta runs from the previous move event, and _tempStartPos then advances, so
                // the resize routines receive small incremental steps.
                if (_tempStartPos.HasValue && _startHit != MouseHit.None)
                {
                    var delta = new PointF(e.Location.X - _tempStartPos.Value.X,
                                           e.Location.Y - _tempStartPos.Value.Y);
                    adjustSelectionRectangle(_startHit, delta);
                    _tempStartPos = e.Location;
                    _canvasControl.CanvasPictureBox.Invalidate();
                }
            }
        }

        #endregion

        #region SelectionRectangle

        /// <summary>
        /// A drag from inside always moves the whole selection, whatever the ratio. A drag on a
        /// handle resizes with the rule for the current ratio, and every fixed ratio shares the
        /// FixRatio routine.
        /// </summary>
        private void adjustSelectionRectangle(MouseHit mouseHit, PointF delta)
        {
            if (mouseHit == MouseHit.Inside)
            {
                adjustSelectionRectangle_Move(delta);
                return;
            }
            switch (_ratio)
            {
                case CropRatio.Custom:
                    adjustSelectionRectangle_Custom(mouseHit, delta);
                    break;
                case CropRatio.Circle:
                    adjustSelectionRectangle_Circle(mouseHit, delta);
                    break;
                case CropRatio.Ellipse:
                    adjustSelectionRectangle_Ellipse(mouseHit, delta);
                    break;
                default:
                    adjustSelectionRectangle_FixRatio(mouseHit, delta);
                    break;
            }
        }

        /// <summary>
        /// Grows or shrinks the selection by the same amount on all four sides, so its centre stays
        /// put. Growth is capped by the smallest gap to the picture-box edges, using Width-1 and
        /// Height-1. Example: in a 301×201 box with corners (50,40) and (150,140), the gaps are 50,
        /// 40, 150 and 60; dragging the right handle 60 pixels grows by only 40, giving (10,0) and
        /// (190,180).
        /// </summary>
        private void adjustSelectionRectangle_Circle(MouseHit mouseHit, PointF delta)
        {
            var sp = _startPos.GetValueOrDefault();
            var ep = _endPos.GetValueOrDefault();
            float imageWidth = _canvasControl.CanvasPictureBox.Width - 1;
            float imageHeight = _canvasControl.CanvasPictureBox.Height - 1;

            var l = sp.X;
            var t = sp.Y;
            var r = imageWidth - ep.X;
            var b = imageHeight - ep.Y;

            var minVal = new[] {l, t, r, b}.Min();

            var adjustAmount = 0f;

            switch (mouseHit)
            {
                case MouseHit.Left:
                    adjustAmount = -delta.X;
                    break;
                case MouseHit.Top:
                    adjustAmount = -delta.Y;
                    break;
                case MouseHit.Right:
                    adjustAmount = delta.X;
                    break;
                case MouseHit.Bottom:
                    adjustAmount = delta.Y;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mouseHit");
            } 

            // Only growth is capped; shrinking is not. If it passes the centre, the corners cross,
            // and the normalisation below swaps them back into top-left and bottom-right order.
            if (adjustAmount > 0)
                adjustAmount = Math.Min(minVal, adjustAmount);

            sp.X -= adjustAmount;
            sp.Y -= adjustAmount;
            ep.X += adjustAmount;
            ep.Y += adjustAmount;

            var rect = getSelectionRectangle(sp, ep);
            sp = rect.Location;
            ep = new PointF(rect.Right, rect.Bottom);

            _startPos = sp;
            _endPos = ep;
        }

        /// <summary>
        /// Moves only the dragged edge, so width and height change independently. Both points are
        /// then clamped to the picture box, and they may cross, which getSelectionRectangle
        /// tolerates.
        /// </summary>
        private void adjustSelectionRectangle_Ellipse(MouseHit mouseHit, PointF delta)
        {
            switch (mouseHit)
            {
                case MouseHit.None:
                    break;
                case MouseHit.Top:
                    _startPos = offset(_startPos.GetValueOrDefault(), 0, delta.Y);
                    break;
                case MouseHit.Right:
                    _endPos = offset(_endPos.GetValueOrDefault(), delta.X, 0);
                    break;
                case MouseHit.Bottom:
                    _endPos = offset(_endPos.GetValueOrDefault(), 0, delta.Y);
                    break;
                case MouseHit.Left:
                    _startPos = offset(_startPos.GetValueOrDefault(), delta.X, 0);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mouseHit");
            }
            _startPos = limitResizeRectancle(_startPos.GetValueOrDefault());
            _endPos = limitResizeRectancle(_endPos.GetValueOrDefault());
        }

        /// <summary>
        /// Resizes from a corner while keeping width divided by height equal to the ratio factor.
        /// The axis with the larger movement drives the change, and the other coordinate of the
        /// same corner is recomputed from it. Example: ratio 1.5 with corners (100,100) and
        /// (250,200), dragging the top-left corner by (-30,-5) moves the X coordinate to 70, making
        /// the width 180, so the top Y becomes 200 - 180/1.5 = 80.
        /// </summary>
        private void adjustSelectionRectangle_FixRatio(MouseHit mouseHit, PointF delta)
        {
            var sp = _startPos.GetValueOrDefault();
            var ep = _endPos.GetValueOrDefault();
            float imageWidth = _canvasControl.CanvasPictureBox.Width - 1;
            float imageHeight = _canvasControl.CanvasPictureBox.Height - 1;
            var ratioFactor = getCropRatioFactor();

            var dir = Math.Abs(delta.X) > Math.Abs(delta.Y)
                          ? CountingDirection.X
                          : CountingDirection.Y;

            switch (mouseHit)
            {
                case MouseHit.LeftTop:
                    switch (dir)
                    {
                        case CountingDirection.X:
                            sp.X += delta.X;
                            sp.X = limit(sp.X, 0, imageWidth);
                            sp.Y = ep.Y - Math.Abs(ep.X - sp.X)/ratioFactor;

                            // If the recomputed coordinate leaves the 0 to Height-1 range, it is
                            // pinned to the edge and the driving coordinate is recomputed from it,
                            // so the ratio still holds at the image border. The same two-step
                            // clamp repeats for each corner and axis below.
                            if (sp.Y > imageHeight)
                            {
                                sp.Y = imageHeight;
                                sp.X = ep.X - Math.Abs(ep.Y - sp.Y)*ratioFactor;
                            }
                            if (sp.Y < 0)
                            {
                                sp.Y = 0;
                                sp.X = ep.X - Math.Abs(ep.Y - sp.Y) * ratioFactor;
                            }

                            break;
                        case CountingDirection.Y:
                            sp.Y += delta.Y;
                            sp.Y = limit(sp.Y, 0, imageHeight);
                            sp.X = ep.X - Math.Abs(ep.Y - sp.Y)*ratioFactor;

                            if (sp.X > imageWidth)
                            {
                                sp.X = imageWidth;
                                sp.Y = ep.Y - Math.Abs(ep.X - sp.X)/ratioFactor;
                            }
                            if (sp.X < 0)
                            {
                                sp.X = 0;
                                sp.Y = ep.Y - Math.Abs(ep.X - sp.X)/ratioFactor;
                            }

                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                case MouseHit.RightTop:
                    switch (dir)
                    {
                        case CountingDirection.X:
                            ep.X += delta.X;
                            ep.X = limit(ep.X, 0, imageWidth);
                            sp.Y = ep.Y - Math.Abs(ep.X - sp.X)/ratioFactor;

                            if (sp.Y > imageHeight)
                            {
                                sp.Y = imageHeight;
                                ep.X = sp.X + Math.Abs(sp.Y - ep.Y)*ratioFactor;
                            }
                            if (sp.Y < 0)
                            {
                                sp.Y = 0;
                                ep.X = sp.X + Math.Abs(sp.Y - ep.Y) * ratioFactor;
                            }
                            break;
                        case CountingDirection.Y:
                            sp.Y += delta.Y;
                            sp.Y = limit(sp.Y, 0, imageHeight);
                            ep.X = sp.X + Math.Abs(sp.Y - ep.Y)*ratioFactor;

                            if (ep.X > imageWidth)
                            {
                                ep.X = imageWidth;
                                sp.Y = ep.Y - Math.Abs(ep.X - sp.X)/ratioFactor;
                            }
                            if (ep.X < 0)
                            {
                                ep.X = 0;
                                sp.Y = ep.Y - Math.Abs(ep.X - sp.X)/ratioFactor;
                            }
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                case MouseHit.RightBottom:
                    switch (dir)
                    {
                        case CountingDirection.X:
                            ep.X += delta.X;
                            ep.X = limit(ep.X, 0, imageWidth);
                            ep.Y = sp.Y + Math.Abs(sp.X - ep.X)/ratioFactor;

                            if (ep.Y > imageHeight)
                            {
                                ep.Y = imageHeight;
                                ep.X = sp.X + Math.Abs(sp.Y - ep.Y)*ratioFactor;
                            }
                            if (ep.Y < 0)
                            {
                                ep.Y = 0;
                                ep.X = sp.X + Math.Abs(sp.Y - ep.Y) * ratioFactor;
                            }
                            
                            break;
                        case CountingDirection.Y:
                            ep.Y += delta.Y;
                            ep.Y = limit(ep.Y, 0, imageHeight);
                            ep.X = sp.X + Math.Abs(sp.Y - ep.Y)*ratioFactor;

                            if (ep.X > imageWidth)
                            {
                                ep.X = imageWidth;
                                ep.Y = sp.Y + Math.Abs(sp.X - ep.X)/ratioFactor;
                            }
                            if (ep.X < 0)
                            {
                                ep.X = 0;
                                ep.Y = sp.Y + Math.Abs(sp.X - ep.X) / ratioFactor;
                            }
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                case MouseHit.LeftBottom:
                    switch (dir)
                    {
                        case CountingDirection.X:
                            sp.X += delta.X;
                            sp.X = limit(sp.X, 0, imageWidth);
                            ep.Y = sp.Y + Math.Abs(ep.X - sp.X)/ratioFactor;

                            if (ep.Y > imageHeight)
                            {
                                ep.Y = imageHeight;
                                sp.X = ep.X - Math.Abs(sp.Y - ep.Y)*ratioFactor;
                            }
                            if (ep.Y < 0)
                            {
                                ep.Y = 0;
                                sp.X = ep.X - Math.Abs(sp.Y - ep.Y) * ratioFactor;
                            }
                            
                            break;
                        case CountingDirection.Y:
                            ep.Y += delta.Y;
                            ep.Y = limit(ep.Y, 0, imageHeight);
                            sp.X = ep.X - Math.Abs(sp.Y - ep.Y)*ratioFactor;

                            if (sp.X > imageWidth)
                            {
                                sp.X = imageWidth;
                                ep.Y = sp.Y + Math.Abs(ep.X - sp.X)/ratioFactor;
                            }
                            if (sp.X < 0)
                            {
                                sp.X = 0;
                                ep.Y = sp.Y + Math.Abs(ep.X - sp.X) / ratioFactor;
                            }

                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mouseHit");
            }
            _startPos = sp;
            _endPos = ep;
        }

        /// <summary>
        /// Clamps a value to the inclusive range [minValue, maxValue]; the bounds are not checked
        /// against each other.
        /// </summary>
        private static float limit(float valueToLimit, float minValue, float maxValue)
        {
            if (valueToLimit < minValue) return minValue;
            if (valueToLimit > maxValue) return maxValue;
            return valueToLimit;
        }

        /// <summary>
        /// Corner drags move one X and one Y coordinate, and edge drags move just one. For
        /// top-right and bottom-left, the X and Y come from different stored points because the
        /// start point holds the top and left values and the end point holds the bottom and right
        /// values.
        /// </summary>
        private void adjustSelectionRectangle_Custom(MouseHit mouseHit, PointF delta)
        {
            switch (mouseHit)
            {
                case MouseHit.None:
                    break;
                case MouseHit.LeftTop:
                    _startPos = offset(_startPos.GetValueOrDefault(), delta.X, delta.Y);
                    break;
                case MouseHit.Top:
                    _startPos = offset(_startPos.GetValueOrDefault(), 0, delta.Y);
                    break;
                case MouseHit.RightTop:
                    _startPos = offset(_startPos.GetValueOrDefault(), 0, delta.Y);
                    _endPos = offset(_endPos.GetValueOrDefault(), delta.X, 0);
                    break;
                case MouseHit.Right:
                    _endPos = offset(_endPos.GetValueOrDefault(), delta.X, 0);
                    break;
                case MouseHit.RightBottom:
                    _endPos = offset(_endPos.GetValueOrDefault(), delta.X, delta.Y);
                    break;
                case MouseHit.Bottom:
                    _endPos = offset(_endPos.GetValueOrDefault(), 0, delta.Y);
                    break;
                case MouseHit.LeftBottom:
                    _startPos = offset(_startPos.GetValueOrDefault(), delta.X, 0);
                    _endPos = offset(_endPos.GetValueOrDefault(), 0, delta.Y);
                    break;
                case MouseHit.Left:
                    _startPos = offset(_startPos.GetValueOrDefault(), delta.X, 0);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("mouseHit");
            }
            _startPos = limitResizeRectancle(_startPos.GetValueOrDefault());
            _endPos = limitResizeRectancle(_endPos.GetValueOrDefault());
        }

        /// <summary>
        /// Shifts both corners by the delta and then slides the pair back inside the picture box
        /// without changing its size.
        /// </summary>
        private void adjustSelectionRectangle_Move(PointF delta)
        {
            var sp = offset(_startPos.GetValueOrDefault(), delta.X, delta.Y);
            var ep = offset(_endPos.GetValueOrDefault(), delta.X, delta.Y);

            // The limiter assumes its first argument is the top-left point. It is called a second
            // time with the arguments swapped to cover selections whose stored points are reversed
            // after a resize made them cross.
            limitMoveRectancle(ref sp, ref ep);
            limitMoveRectancle(ref ep, ref sp);

            _startPos = sp;
            _endPos = ep;
        }

       
        /// <summary>
        /// Width-to-height factor for the fixed ratios. Custom and Ellipse have no factor and
        /// throw, so they must not reach the FixRatio path; the dispatch in
        /// adjustSelectionRectangle routes them elsewhere.
        /// </summary>
        private float getCropRatioFactor()
        {
            float factor;
            switch (_ratio)
            {
                case (CropRatio.Square):
                    factor = 1;
                    break;
                case (CropRatio.Ratio3To2):
                    factor = 1.5f;
                    break;
                case (CropRatio.Ratio4To3):
                    factor = 4.0f / 3.0f;
                    break;
                case (CropRatio.Ratio16To9):
                    factor = 16.0f / 9.0f;
                    break;
                case (CropRatio.Circle):
                    factor = 1;
                    break;
                default:
                    throw new IndexOutOfRangeException();
            }

            return factor;
        }


        /// <summary>
        /// Shifts both points together, so the size never changes. Example: in a 300-wide box,
        /// corners (-10,20) and (90,120) shift right by 10 to (0,20) and (100,120). Overflow on the
        /// right or bottom pulls the end point back exactly to Width or Height.
        /// </summary>
        private void limitMoveRectancle(ref PointF sp, ref PointF ep)
        {
            var imageWidth = _canvasControl.CanvasPictureBox.Width;
            var imageHeight = _canvasControl.CanvasPictureBox.Height;

            if (sp.X >= 0 && sp.Y >= 0 && ep.X < imageWidth && ep.Y < imageHeight)
            {
                return;
            }

            if (sp.X < 0)
            {
                ep = offset(ep, -sp.X, 0);
                sp = offset(sp, -sp.X, 0);
            }
            if (sp.Y < 0)
            {
                ep = offset(ep, 0, -sp.Y);
                sp = offset(sp, 0, -sp.Y);
            }

            if (ep.X >= imageWidth)
            {
                sp = offset(sp, -(ep.X - imageWidth), 0);
                ep = offset(ep, -(ep.X - imageWidth), 0);
            }
            if (ep.Y >= imageHeight)
            {
                sp = offset(sp, 0, -(ep.Y - imageHeight));
                ep = offset(ep, 0, -(ep.Y - imageHeight));
            }
        }

        /// <summary>
        /// Clamps a single point to [0, Width] × [0, Height] of the picture box, inclusive. The
        /// circle and FixRatio routines use Width-1 and Height-1 instead.
        /// </summary>
        private PointF limitResizeRectancle(PointF pos)
        {
            pos = new PointF(Math.Max(pos.X, 0), Math.Max(pos.Y, 0));
            pos = new PointF(Math.Min(pos.X, _canvasControl.CanvasPictureBox.Width), Math.Min(pos.Y, _canvasControl.CanvasPictureBox.Height));
            return pos;
        }

        /// <summary>
        /// Integer overload; calls that pass a float delta resolve to the float overload below.
        /// </summary>
        private static PointF offset(PointF value, int dx, int dy)
        {
            return new PointF(value.X + dx, value.Y + dy);
        }

        private static PointF offset(PointF value, float dx, float dy)
        {
            return new PointF(value.X + dx, value.Y + dy);
        }



        #endregion

        #region Paint

        /// <summary>
        /// Nothing is drawn until both corners exist, which also means RealSizeChanged is not
        /// raised before a selection has been placed.
        /// </summary>
        private void CanvasPictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (_startPos.HasValue && _endPos.HasValue)
            {
                switch (_ratio)
                {
                    case CropRatio.Circle:
                    case CropRatio.Ellipse:
                        paintCircle(e.Graphics);
                        break;
                    default:
                        paintRectangle(e.Graphics);
                        break;
                }
                paintDimensionsText(e.Graphics);
            }
        }

        /// <summary>
        /// Centres the "width × height" label, in image pixels, horizontally over the selection and
        /// half a text height above it. It moves inside the top edge when that would go off the box
        /// top, and below the selection when it would overlap the bottom. It also goes below when
        /// the selection is too narrow to hold the label inside. The text is drawn white and then
        /// black one pixel lower and to the right.
        /// </summary>
        private void paintDimensionsText(Graphics graphics)
        {
            var sr = selectionRectangle;
            using (var whiteBrush = new SolidBrush(Color.FromArgb(100, Color.White)))
            using (var blackBrush = new SolidBrush(Color.FromArgb(200, Color.Black)))
            {
                var rr = RealSelectionRectangle;
                // Size-change notification is tied to painting, so listeners hear about a new size
                // only when the picture box repaints.
                checkHandleRealSelectionRectangleSizeChanged();

                var text = $"{Math.Round(rr.Width)} × {Math.Round(rr.Height)}";
                var font = ProducerSkinManager.Instance.Common.DialogSmallControlFont;
                var size = graphics.MeasureString(text, font);
                var shift = size.Height/2f;
                var x = sr.Left + (sr.Width - size.Width)/2;
                var y = sr.Top - size.Height - shift;
                if (y < 0)
                    y = sr.Top + shift;
                if (y + size.Height > sr.Bottom)
                    y = sr.Bottom + shift;
                if (sr.Width <= size.Width + 2*shift && Math.Abs(y - (sr.Top + shift)) < 0.001)
                {
                    y = sr.Bottom + shift;
                }

                graphics.DrawString(text, font, whiteBrush, x, y);
                graphics.DrawString(text, font, blackBrush, x + 1, y + 1);
            }
        }

        /// <summary>
        /// Raised with the selection size in working-copy image pixels whenever a paint finds it
        /// different from the previously painted size.
        /// </summary>
        public event EventHandler<RealSizeChangedEventArgs> RealSizeChanged;

        private void checkHandleRealSelectionRectangleSizeChanged()
        {
            var rr = RealSelectionRectangle;
            if (rr.Size != _prevRealSelectionRectangleSize)
            {
                _prevRealSelectionRectangleSize = rr.Size;
                RealSizeChanged?.Invoke(this, new RealSizeChangedEventArgs(rr.Size));
            }
        }

        /// <summary>
        /// Darkens everything outside the selection with four strips cut from the overlay image: a
        /// full-width band above and one below, plus left and right pieces spanning the selection
        /// height. It then draws a grey frame and a bullet centred on each corner.
        /// </summary>
        private void paintRectangle(Graphics graphics)
        {
            ImageExceptionProtector.Protect(() =>
                {
                    var backBrush = new Pen(Color.FromArgb(200, Color.Gray), 2);
                    backBrush.DashStyle = DashStyle.Solid;
                    using var frameBrush = backBrush;

                    var sr = selectionRectangle;

                    var tr = new RectangleF(0, 0, _canvasControl.CanvasPictureBox.Width, sr.Top);
                    var lr = new RectangleF(0, sr.Top, sr.Left, sr.Height);
                    var rr = new RectangleF(sr.Right, sr.Top, _canvasControl.CanvasPictureBox.Width - sr.Right, sr.Height);
                    var br = new RectangleF(0, sr.Bottom, _canvasControl.CanvasPictureBox.Width, _canvasControl.CanvasPictureBox.Height - sr.Bottom);
                    // The source rectangle trims two pixels from the overlay image's width and
                    // height before it is stretched over each strip.
                    var im = new RectangleF(0, 0, UIImageEditingResourcesHolder.OverlayBlack.Width - 2, UIImageEditingResourcesHolder.OverlayBlack.Height - 2);
                    graphics.DrawImage(UIImageEditingResourcesHolder.OverlayBlack, tr, im, GraphicsUnit.Pixel);
                    graphics.DrawImage(UIImageEditingResourcesHolder.OverlayBlack, lr, im, GraphicsUnit.Pixel);
                    graphics.DrawImage(UIImageEditingResourcesHolder.OverlayBlack, rr, im, GraphicsUnit.Pixel);
                    graphics.DrawImage(UIImageEditingResourcesHolder.OverlayBlack, br, im, GraphicsUnit.Pixel);

                    graphics.DrawRectangles(frameBrush, new[] { sr });

                    var bullet = UIImageEditingResourcesHolder.Bullet;

                    graphics.DrawImageUnscaled(bullet, sr.X - bullet.Width / 2f, sr.Y - bullet.Height / 2f);
                    graphics.DrawImageUnscaled(bullet, sr.Right - bullet.Width / 2f, sr.Y - bullet.Height / 2f);
                    graphics.DrawImageUnscaled(bullet, sr.X - bullet.Width / 2f, sr.Bottom - bullet.Height / 2f);
                    graphics.DrawImageUnscaled(bullet, sr.Right - bullet.Width / 2f, sr.Bottom - bullet.Height / 2f);
                });
        }

        /// <summary>
        /// Clips out the inscribed ellipse so the overlay darkens only outside it, then resets the
        /// clip before drawing the outline and the four midpoint bullets. The outline therefore is
        /// not clipped away.
        /// </summary>
        private void paintCircle(Graphics graphics)
        {
            ImageExceptionProtector.Protect(() =>
                {
                    var sr = selectionRectangle;
                    SelectionCircle c = sr;

                    using (var path = new GraphicsPath())
                    {
                        path.AddEllipse(sr);
                        using (var region = new System.Drawing.Region(path))
                        {
                            graphics.ExcludeClip(region);
                            var r = new RectangleF(new PointF(0, 0), _canvasControl.CanvasPictureBox.Size);
                            var im = new RectangleF(0, 0, UIImageEditingResourcesHolder.OverlayBlack.Width - 2, UIImageEditingResourcesHolder.OverlayBlack.Height - 2);
                            graphics.DrawImage(UIImageEditingResourcesHolder.OverlayBlack, r, im, GraphicsUnit.Pixel);
                            graphics.ResetClip();
                        }
                    }

                    using (var backBrush = new Pen(Color.FromArgb(200, Color.Gray), 2))
                    {
                        backBrush.DashStyle = DashStyle.Solid;
                        graphics.DrawEllipse(backBrush, sr);
                    }

                    var bullet = UIImageEditingResourcesHolder.Bullet;
                    graphics.DrawImageUnscaled(bullet, c.A.X - bullet.Width/2f, c.A.Y - bullet.Height/2f);
                    graphics.DrawImageUnscaled(bullet, c.B.X - bullet.Width/2f, c.B.Y - bullet.Height/2f);
                    graphics.DrawImageUnscaled(bullet, c.C.X - bullet.Width/2f, c.C.Y - bullet.Height/2f);
                    graphics.DrawImageUnscaled(bullet, c.D.X - bullet.Width/2f, c.D.Y - bullet.Height/2f);
                });
        }

        /// <summary>
        /// Builds a rectangle from two corner points in any order by taking the minimum and maximum
        /// of each axis; the result never has a negative width or height.
        /// </summary>
        private static RectangleF getSelectionRectangle(PointF startPos, PointF endPos)
        {
            var t = new PointF(Math.Min(startPos.X, endPos.X), Math.Min(startPos.Y, endPos.Y));
            var b = new PointF(Math.Max(startPos.X, endPos.X), Math.Max(startPos.Y, endPos.Y));
            var r = new RectangleF(t.X, t.Y, b.X - t.X, b.Y - t.Y);
            return r;
        }

        #endregion


        /// <summary>
        /// Returns a starting frame for the given ratio in picture-box coordinates, at most 60% of
        /// the box in each dimension and centred, without changing any state. Example: a 500×400
        /// box allows 300×240; Square first gives a height of 300, which is scaled by 0.8 to
        /// 240×240 at (130,80). 16:9 gives 300×168.75 at (100,115.625). Custom and Ellipse fill the
        /// whole 300×240.
        /// </summary>
        public RectangleF TranslateRatio(CropRatio ratio)
        {
            float maxWidth = _canvasControl.CanvasPictureBox.Width * 0.6f;
            float maxHeight = _canvasControl.CanvasPictureBox.Height * 0.6f;

            float ratioFactor;
            switch (ratio)
            {
                case CropRatio.Custom:
                    ratioFactor = maxWidth / maxHeight;
                    break;
                case (CropRatio.Square):
                    ratioFactor = 1;
                    break;
                case (CropRatio.Ratio3To2):
                    ratioFactor = 1.5f;
                    break;
                case (CropRatio.Ratio4To3):
                    ratioFactor = 4.0f / 3.0f;
                    break;
                case (CropRatio.Ratio16To9):
                    ratioFactor = 16.0f / 9.0f;
                    break;
                case (CropRatio.Circle):
                    ratioFactor = 1;
                    break;
                case (CropRatio.Ellipse):
                    ratioFactor = maxWidth / maxHeight;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(ratio), ratio, null);
            }

            var currentWidth = maxWidth;
            var currentHeight = maxWidth / ratioFactor;
            if (currentHeight > maxHeight)
            {
                var factor = maxHeight / currentHeight;
                currentHeight = maxHeight;
                currentWidth = currentWidth * factor;
            }
            float x = (_canvasControl.CanvasPictureBox.Width - currentWidth) / 2;
            float y = (_canvasControl.CanvasPictureBox.Height - currentHeight) / 2;
            return new RectangleF(x, y, currentWidth, currentHeight);
        }

        /// <summary>
        /// Takes a rectangle in working-copy image pixels and slides it left or up so that its
        /// right and bottom edges fit the image. Example: with an image 1000 wide, X=900 and width
        /// 200 become X=800. It does not correct negative positions or sizes larger than the image.
        /// </summary>
        public void ExtendedPositionRectangle(RectangleF rectangle)
        {
            var workingCopyImageSize = _canvasControl.GetWorkingCopyImage().Size;
            var w = workingCopyImageSize.Width;
            var h = workingCopyImageSize.Height;
            if (rectangle.Right > w)
            {
                float offsetAmount = rectangle.Right - w;
                rectangle.Offset(-offsetAmount, 0);
            }
            if (rectangle.Bottom > h)
            {
                float offsetAmount = rectangle.Bottom - h;
                rectangle.Offset(0, -offsetAmount);
            }
            PositionRectangle(rectangle, true);
        }

        /// <summary>
        /// With adjustFactor true, the rectangle is in working-copy image pixels and is scaled to
        /// the display. With false, it must already be in picture-box coordinates, such as the
        /// rectangle TranslateRatio returns. It replaces both corners and repaints.
        /// </summary>
        public void PositionRectangle(RectangleF rectangle, bool adjustFactor)
        {
            if (adjustFactor)
            {
                var workingCopyImageSize = _canvasControl.GetWorkingCopyImage().Size;
                var currentImageSize = _canvasControl.CanvasPictureBox.Size;
                float xFactor = (float)currentImageSize.Width/workingCopyImageSize.Width;
                float yFactor = (float)currentImageSize.Height/workingCopyImageSize.Height;
                rectangle = new RectangleF(
                    rectangle.X*xFactor,
                    rectangle.Y*yFactor,
                    rectangle.Width*xFactor,
                    rectangle.Height*yFactor);
            }
            _startPos = rectangle.Location;
            _endPos = new PointF(rectangle.Right, rectangle.Bottom);
            _canvasControl.CanvasPictureBox.Invalidate();
        }

        /// <summary>
        /// Changes only the ratio used for hit testing, resizing and painting. The current
        /// selection is neither refitted nor repainted, so a new frame has to be placed separately.
        /// </summary>
        public void SetCropRatio(CropRatio ratio)
        {
            _ratio = ratio;
        }

        /// <summary>
        /// Which part of the selection the pointer is over. The rectangle test can return the
        /// corners, edges, Inside or None; the circle test returns only the four edges, Inside or
        /// None.
        /// </summary>
        private enum MouseHit
        {
            None,
            LeftTop,
            Top,
            RightTop,
            Right,
            RightBottom,
            Bottom,
            LeftBottom,
            Left,
            Inside,
        }

        /// <summary>
        /// The axis whose movement drives a fixed-ratio corner drag, chosen by the larger absolute
        /// delta component; a tie picks Y.
        /// </summary>
        private enum CountingDirection
        {
            X = 0,
            Y = 1,
        }
    }
}
