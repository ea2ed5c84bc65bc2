/*
 * Draws a white preview box, fixed at 88 pixels high, with a thin skin-colored border and up to
 * three text blocks, each with its own font size and color. Initialize stores the three strings
 * and repaints; in design mode, fixed texts are drawn instead. Height, MinimumSize and MaximumSize
 * report and store 88 as the height whatever value is assigned. Each drawn block moves the
 * remaining bounds down by its measured height.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.Custom
{
    /// <summary>
    /// Shows text in Google format.
    /// </summary>
    public class GooglePreviewControl : Control
    {
        private const string DummyLine1 = "NorvoFen";
        private const string DummyLine2 = "www.sample-cms.example";

        private const string DummyLine3And4 =
            "Mit NorvoFen, dem Desktop CMS für Windows, können Firmen und Agenturen professionelle Websites für sich oder andere erstellen.";

        private string _line1;
        private string _line2;
        private string _line3And4;

        public const int MyHeight = 88;

        protected override Padding DefaultPadding => new Padding(0, 0, 0, 0);

        public GooglePreviewControl()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.ResizeRedraw |
                    ControlStyles.UserPaint |
                    ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();
            }
            BackColor = Color.White;
            Height = MyHeight;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            // The `new` keyword hides Control.Height only where the control is used through its
            // own type. The setter ignores the given value and stores 88.
            get { return MyHeight; }
            set
            {
                base.Height = MyHeight;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get { return new Size(10, MyHeight); }
            set
            {
                base.MinimumSize = new Size(10, MyHeight);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            // Together with MinimumSize, this lets the width range from 10 to 16384 pixels while
            // the height stays at 88.
            get { return new Size(16384, MyHeight); }
            set
            {
                base.MaximumSize = new Size(16384, MyHeight);
            }
        }

        public void Initialize(string line1, string line2, string line3And4)
        {
            _line1 = line1;
            _line2 = line2;
            _line3And4 = line3And4;
            Refresh();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // The background is cleared to white unless BackColor is Transparent, and OnPaint
            // clears to white again in every case.
            if (BackColor != Color.Transparent)
            {
                e.Graphics.Clear(Color.White);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(Color.White);

            using (Pen pen = new Pen(SkinHelper.FormElementThinBorderColor))
            {
                var rect = ClientRectangle;
                // DrawRectangle covers one pixel more than its width and height, so both are
                // reduced to keep the right and bottom edges inside the client area.
                rect.Width--;
                rect.Height--;
                e.Graphics.DrawRectangle(pen, rect);
            }

            var bounds = ClientRectangle;
            // The text area is inset 8 pixels on each side: a 300x88 client area gives (8, 8, 284,
            // 72).
            bounds.Inflate(-8, -8);

            if (DesignModeHelper.IsDesignMode)
            {
                drawLines(e.Graphics, bounds, DummyLine1, DummyLine2, DummyLine3And4);
            }
            else
            {
                drawLines(e.Graphics, bounds, _line1, _line2, _line3And4);
            }
        }

        /// <summary>
        /// Blocks that are null, empty or whitespace-only are skipped, and the blocks after them
        /// move up into the freed space.
        /// </summary>
        private static void drawLines(IDeviceContext graphics, Rectangle bounds, string line1, string line2, string line3And4)
        {
            if (!string.IsNullOrWhiteSpace(line1))
            {
                // Each Font is created on every paint and disposed by the using block in drawLine.
                drawLine(graphics, ref bounds, line1, Color.FromArgb(30, 15, 190), new Font("Segoe UI", 17f, FontStyle.Underline, GraphicsUnit.Pixel), false, -5, -6);
            }
            if (!string.IsNullOrWhiteSpace(line2))
            {
                drawLine(graphics, ref bounds, line2, Color.FromArgb(0, 102, 33), new Font("Segoe UI", 14f, GraphicsUnit.Pixel), false, 0, 1);
            }
            if (!string.IsNullOrWhiteSpace(line3And4))
            {
                // Only this block may wrap across lines. The others stay on a single line and end
                // with an ellipsis.
                drawLine(graphics, ref bounds, line3And4, Color.FromArgb(68, 68, 68), new Font("Segoe UI", 13f, GraphicsUnit.Pixel), true, 0, 0);
            }
        }

        private static void drawLine(IDeviceContext graphics, ref Rectangle bounds, string text, Color color, Font font, bool allowMultiLine, int distTop, int distBottom)
        {
            using (font)
            {
                TextFormatFlags tf =
                    TextFormatFlags.NoPadding |
                    TextFormatFlags.PreserveGraphicsClipping |
                    TextFormatFlags.EndEllipsis |
                    TextFormatFlags.NoPrefix |
                    (allowMultiLine ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
                // MeasureText measures without a width limit, so the advance below is based on the
                // unwrapped text.
                var size = TextRenderer.MeasureText(text, font);
                // distTop only shifts where this block is drawn, and negative values move it up.
                // It does not change where the next block starts.
                var rect = new Rectangle(bounds.X, bounds.Y + distTop, bounds.Width, bounds.Height - distTop);
                TextRenderer.DrawText(graphics, text, font, rect, color, tf);
                // The next block starts after the measured height plus distBottom. With the inset
                // example and a first-block height of 23, the next block starts at 8 + 23 - 6 =
                // 25, with 72 - 17 = 55 pixels left.
                bounds = new Rectangle(bounds.X, bounds.Y + size.Height + distBottom, bounds.Width, bounds.Height - (size.Height + distBottom));
            }
        }
    }
}
