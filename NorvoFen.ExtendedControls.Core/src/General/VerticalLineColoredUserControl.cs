/*
 * A thin vertical separator line (docked at a side of a form): the whole control is drawn in its
 * line colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.General
{
    /// <summary>
    /// The whole client area is painted in LineColor, so the line's thickness is simply the
    /// control's width.
    /// </summary>
    [Designer(typeof(VerticalLineColoredUserControlCustomerDesigner))]
    public class VerticalLineColoredUserControl : UserControl
    {
        private Color _lineColor = Color.Empty;

        public VerticalLineColoredUserControl()
        {
            // UserPaint with AllPaintingInWmPaint routes all drawing through OnPaint, double
            // buffering avoids flicker, and ResizeRedraw repaints the full area on resize so the
            // fill always covers the new size.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            TabStop = false;
        }

        public Color LineColor
        {
            get => _lineColor;
            set
            {
                _lineColor = value;
                // Repaints at once so a changed colour shows without waiting for another redraw.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // While LineColor is Color.Empty, nothing is filled and only the base painting shows.
            if (!_lineColor.IsEmpty)
            {
                using (var brush = new SolidBrush(_lineColor))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }
    }
}
