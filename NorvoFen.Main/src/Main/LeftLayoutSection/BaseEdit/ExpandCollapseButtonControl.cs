/*
 * Draws a small triangular arrow that switches between two states and reports each change. A click
 * flips the state through the ExpandCollapseState setter, which stores the value, repaints and
 * raises StateChanged. SetStateWithoutEventTriggers stores and repaints without the event, so an
 * owner can mirror a change made elsewhere without it coming back as a new change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorvoFen.Main.Main.LeftLayoutSection.BaseEdit
{
    /// <summary>
    /// The small arrow at the left of a section title: a click toggles the state, and each change
    /// made by the user or by setting <see cref="ExpandCollapseState"/> raises <see cref="StateChanged"/>.
    /// </summary>
    public class ExpandCollapseButtonControl : Control
    {
        private ExpandCollapseState _state = ExpandCollapseState.Collapsed;

        public ExpandCollapseButtonControl()
        {
            // User painting with double buffering avoids flicker, ResizeRedraw repaints the arrow
            // at its new centre after a resize, and a transparent BackColor is allowed.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            Size = new Size(16, 16);
        }

        public event EventHandler StateChanged;

        [DefaultValue(ExpandCollapseState.Collapsed)]
        public ExpandCollapseState ExpandCollapseState
        {
            get { return _state; }
            set
            {
                // Setting the current state again does nothing: no repaint and no event.
                if (_state == value) return;
                SetStateWithoutEventTriggers(value);
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Changes the arrow without raising <see cref="StateChanged"/>.</summary>
        public void SetStateWithoutEventTriggers(ExpandCollapseState state)
        {
            _state = state;
            Invalidate();
        }

        public void ToggleExpandCollapseState()
        {
            // Goes through the property setter, so a toggle always raises StateChanged.
            ExpandCollapseState = _state == ExpandCollapseState.Expanded
                ? ExpandCollapseState.Collapsed
                : ExpandCollapseState.Expanded;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Every click toggles, whether or not the button has focus.
            ToggleExpandCollapseState();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Example at 16×16: size is 8 and h is 4. The expanded arrow spans 8 wide and 4 high
            // around (8, 8), and the collapsed one spans 4 wide and 8 high. At the designer's
            // 12×12, size is 6 and h is 3.
            var size = Math.Min(ClientSize.Width, ClientSize.Height) / 2;
            var cx = ClientSize.Width / 2f;
            var cy = ClientSize.Height / 2f;
            var h = size / 2f;

            // Pointing down when expanded, pointing right when collapsed.
            PointF[] arrow = _state == ExpandCollapseState.Expanded
                ? new[] { new PointF(cx - h, cy - h / 2), new PointF(cx + h, cy - h / 2), new PointF(cx, cy + h / 2) }
                : new[] { new PointF(cx - h / 2, cy - h), new PointF(cx + h / 2, cy), new PointF(cx - h / 2, cy + h) };

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // When disabled, the arrow uses the system gray text colour instead of ForeColor.
            using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                e.Graphics.FillPolygon(brush, arrow);
            }
        }
    }
}
