/*
 * A panel that paints a hue/saturation area, a light slider and an alpha slider and lets the left
 * mouse button pick a colour from them. The colour lives in _selectedColor as an HslColor, and
 * every change goes through setColor, which repaints and raises SelectedColorChanged only when the
 * ARGB value differs. A left press hit-tests the point and stores the part in _dragLocation; moves
 * with the button held keep picking in that part until release, with positions clamped to its
 * edges. Each paint hit-tests the current mouse position and passes that hit to the three
 * painters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TellaRa.Colors;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendPainters;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendViewInfos;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.Frontend
{
    /// <summary>
    /// The hue/saturation area, the light slider and the alpha slider in one surface.
    /// </summary>
    public class ColorSelectSurfaceControl : Panel
    {
        /// <summary>
        /// Starts as opaque black: hue, saturation and light 0, alpha 255.
        /// </summary>
        private HslColor _selectedColor = new HslColor(0, 0, 0, 255);
        /// <summary>
        /// When false, doHitTest never reports the alpha slider, so it cannot be pressed or
        /// dragged.
        /// </summary>
        private bool _allowAlpha = true;
        /// <summary>
        /// The part the current left-button drag began on; None between drags, so a move then picks
        /// nothing.
        /// </summary>
        private HitLocation _dragLocation = HitLocation.None;

        public ColorSelectSurfaceControl()
        {
            // The custom painting styles are applied only outside the designer; OnPaint likewise
            // returns early there.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.Selectable, true);
                UpdateStyles();
            }
            // Read from the skin once, here, in both modes.
            BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
        }

        public event EventHandler SelectedColorChanged;

        public Color SelectedColor
        {
            get => _selectedColor.ToColor();
            // Routed through setColor so listeners hear only of a real change.
            set => setColor(HslColor.FromColor(value));
        }

        public void SetAllowAlpha(bool allowAlpha)
        {
            _allowAlpha = allowAlpha;
            // Forces the colour opaque but keeps its hue, saturation and light; the alpha change
            // alters the ARGB value, so SelectedColorChanged is raised.
            if (!allowAlpha && _selectedColor.Alpha != 255)
            {
                setColor(new HslColor(_selectedColor.PreciseHue, _selectedColor.PreciseSaturation, _selectedColor.PreciseLight, 255));
            }
            // Repaints even with no colour change, because the alpha painter is handed the flag.
            Invalidate();
        }

        private void setColor(HslColor color)
        {
            // Compares ARGB integers, so two HSL values that yield the same colour raise no event.
            var changed = color.ToColor().ToArgb() != _selectedColor.ToColor().ToArgb();
            // The precise HSL is stored even when the ARGB value is unchanged, so later slider
            // picks start from it.
            _selectedColor = color;
            Invalidate();

            if (changed)
            {
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private HitTestResult doHitTest(Point location)
        {
            // The layout depends on the control's current width.
            var hit = FullViewInfo.HitTest(location, ClientSize.Width);
            // With alpha off the slider counts as empty space: a press there starts no drag, and
            // the painters see no hit on it.
            if (!_allowAlpha && hit.HitLocation == HitLocation.AlphaSlider)
            {
                hit.HitLocation = HitLocation.None;
            }
            return hit;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            // Uses the pointer's position at paint time; OnMouseMove and OnMouseLeave invalidate
            // so this stays current.
            var hit = doHitTest(PointToClient(MousePosition));
            ColorAreaPainter.Paint(e.Graphics, _selectedColor, hit);
            ColorSliderPainter.Paint(e.Graphics, _selectedColor, hit);
            // Only the alpha painter gets the client rectangle and the alpha flag.
            AlphaSliderPainter.Paint(e.Graphics, ClientRectangle, _selectedColor, hit, _allowAlpha);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // Takes the keyboard focus, which the Selectable style allows.
                Select();
                // The part pressed stays the drag target until release; moving into another part
                // does not switch it.
                _dragLocation = doHitTest(e.Location).HitLocation;
                // Picks at once, so a click without any move still sets the colour.
                pickAt(e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                pickAt(e.Location);
            }
            // Invalidates on every move, button or not, so the hit passed to the painters follows
            // the pointer.
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Ends the drag; from now on moves pick nothing until the next press.
            _dragLocation = HitLocation.None;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Repaints once the pointer has left, so the painters get the hit for a position
            // outside.
            Invalidate();
        }

        private void pickAt(Point location)
        {
            // None and Outside match no case and change nothing.
            switch (_dragLocation)
            {
                case HitLocation.ColorArea:
                {
                    var rect = FullViewInfo.GetColorAreaRectangle();
                    // Hue runs from 0 at the left edge to 360 at the right: with an area 200 wide
                    // starting at x 10, x 110 gives 0.5 × 360 = 180.
                    var hue = fraction(location.X, rect.Left, rect.Width) * 360.0;
                    // Saturation is 100 at the top edge and 0 at the bottom: a point a quarter of
                    // the way down gives 75.
                    var saturation = 100.0 - fraction(location.Y, rect.Top, rect.Height) * 100.0;
                    // The area shows (h, s, s) at each point; picking takes that colour.
                    setColor(new HslColor(hue, saturation, saturation, _selectedColor.Alpha));
                    break;
                }
                case HitLocation.ColorSlider:
                {
                    var rect = FullViewInfo.GetColorSliderRectangle();
                    // Light is 100 at the top and 0 at the bottom; hue and saturation come from
                    // the precise values, not from the ARGB colour.
                    var light = 100.0 - fraction(location.Y, rect.Top, rect.Height) * 100.0;
                    setColor(new HslColor(_selectedColor.PreciseHue, _selectedColor.PreciseSaturation, light, _selectedColor.Alpha));
                    break;
                }
                case HitLocation.AlphaSlider:
                {
                    var rect = FullViewInfo.GetAlphaSliderRectangle();
                    // Alpha is 255 at the top and 0 at the bottom, then rounded: halfway down
                    // gives 127.5, which Math.Round's default to-even rule makes 128.
                    var alpha = 255.0 - fraction(location.Y, rect.Top, rect.Height) * 255.0;
                    setColor(new HslColor(_selectedColor.PreciseHue, _selectedColor.PreciseSaturation, _selectedColor.PreciseLight, (int)Math.Round(alpha)));
                    break;
                }
            }
        }

        /// <summary>
        /// The position within a span as 0 to 1, clamped so drags past the edges pin to the ends:
        /// value 5 with start 10 gives 0, and value 250 with start 10 and length 200 gives 1.2,
        /// which is clamped to 1.
        /// </summary>
        private static double fraction(int value, int start, int length) =>
            Math.Max(0.0, Math.Min(1.0, (value - start) / (double)length));
    }
}
