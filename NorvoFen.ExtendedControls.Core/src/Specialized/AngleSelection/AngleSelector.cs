/*
 * A round dial to pick an angle (0..359 degrees) with the mouse, as CSS gradients count it: 0 points
 * up, 90 to the right. Pressing or dragging in the dial sets the angle towards the mouse and raises
 * AngleChanged. Sizes and colours come from Dimensions (the skin's, unless the designer sets them).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.AngleSelection
{
    /// <summary>
    /// A round dial that picks a whole-degree angle from 0 to 359, counted clockwise from straight
    /// up. A left press, and any drag while pressed, turns the pointer position into an angle
    /// around the dial centre and assigns it through Angle. Angle normalises the value and, only
    /// when it changes, repaints and raises AngleChanged. Hover and pressed flags set by the mouse
    /// handlers choose which of three colours each painted part uses. Sizes and colours come from
    /// Dimensions.
    /// </summary>
    public class AngleSelector : Control
    {
        public delegate void AngleChangedDelegate();

        public event AngleChangedDelegate AngleChanged;

        private int _angle;
        private bool _hover;
        private bool _pressed;
        private MyAngleSelectorDimensions _dimensions;

        public AngleSelector()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
        }

        public int Angle
        {
            get => _angle;
            set
            {
                // Wraps any integer into 0..359: -90 gives (-90 + 360) % 360 = 270, and 725 gives
                // 5.
                var angle = ((value % 360) + 360) % 360;
                // An unchanged value returns early, so dragging within one degree neither repaints
                // nor raises AngleChanged.
                if (angle == _angle)
                {
                    return;
                }

                _angle = angle;
                Invalidate();
                AngleChanged?.Invoke();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MyAngleSelectorDimensions Dimensions
        {
            // When nothing was assigned, design mode gets a fresh default set on each read and
            // runtime reads the current skin's set.
            get => _dimensions ?? (DesignModeHelper.IsDesignMode ? new MyAngleSelectorDimensions() : ProducerSkinManager.Instance.CurrentSkin.AngleSelectorDimensions);
            set
            {
                _dimensions = value;
                Invalidate();
            }
        }

        private RectangleF circleRect
        {
            get
            {
                // The inset is half the ring's pen width, so the centred stroke stays inside the
                // client area. A CircleSize of 4 in a 100x80 client gives inset 2 and the
                // rectangle (2, 2, 76, 76).
                var inset = Math.Max(1f, Dimensions.CircleSize) / 2f;
                var size = Math.Min(ClientSize.Width, ClientSize.Height) - 2 * inset;
                return new RectangleF(inset, inset, size, size);
            }
        }

        private void setAngleFrom(Point location)
        {
            var r = circleRect;
            var dx = location.X - (r.X + r.Width / 2);
            var dy = location.Y - (r.Y + r.Height / 2);
            // A pointer exactly on the centre has no direction, so the angle is kept.
            if (dx == 0 && dy == 0)
            {
                return;
            }

            // Screen y grows downward, so dy is negated to make up 0 and right 90. A pointer 10
            // pixels left of centre gives Atan2(-10, 0) = -90 degrees, which the setter turns into
            // 270.
            Angle = (int)Math.Round(Math.Atan2(dx, -dy) * 180 / Math.PI);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                _pressed = true;
                setAngleFrom(e.Location);
                // The angle may not change, but the colours switch to the pressed set, so a
                // repaint is still needed.
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_pressed)
            {
                setAngleFrom(e.Location);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends the drag.
            _pressed = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var d = Dimensions;
            var r = circleRect;
            var center = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Pressed wins over hover, and hover over normal.
            Color pick(Color normal, Color hover, Color pressed) => _pressed ? pressed : _hover ? hover : normal;

            // The filled inner disc stands InnerSize pixels inside the ring.
            var innerRect = RectangleF.Inflate(r, -d.InnerSize, -d.InnerSize);
            using (var inner = new SolidBrush(pick(d.InnerColorNormal, d.InnerColorHover, d.InnerColorPressed)))
            {
                g.FillEllipse(inner, innerRect);
            }

            using (var circle = new Pen(pick(d.CircleColorNormal, d.CircleColorHover, d.CircleColorPressed), Math.Max(1f, d.CircleSize)))
            {
                g.DrawEllipse(circle, r);
            }

            var radians = _angle * Math.PI / 180;
            // Uses the same up-zero, clockwise convention as setAngleFrom, reaching the inner
            // disc's edge. At 90 degrees the end is center.X plus half the inner width, at
            // center.Y.
            var end = new PointF(center.X + (float)Math.Sin(radians) * innerRect.Width / 2, center.Y - (float)Math.Cos(radians) * innerRect.Height / 2);
            using (var line = new Pen(pick(d.AngleLineColorNormal, d.AngleLineColorHover, d.AngleLineColorPressed), Math.Max(1f, d.AngleLineSize)))
            {
                g.DrawLine(line, center, end);
            }

            // The centre dot is three times the line width and at least 2 pixels, so a 1-pixel
            // line gives a 3-pixel dot.
            var c = Math.Max(2f, d.AngleLineSize * 3);
            using (var centerBrush = new SolidBrush(pick(d.CenterColorNormal, d.CenterColorHover, d.CenterColorPressed)))
            {
                g.FillEllipse(centerBrush, center.X - c / 2f, center.Y - c / 2f, c, c);
            }
        }
    }
}
