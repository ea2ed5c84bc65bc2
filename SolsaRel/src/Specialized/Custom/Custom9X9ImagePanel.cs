/*
 * Paints a header-style box in three layers. First it fills the skin's header background color
 * unless BackColor is Transparent. Then it draws an optional image through ScaledImageDrawHelper
 * using IntelligentMargins across the client area. Last, Text is drawn vertically centered inside
 * the padding and trimmed with an ellipsis. Double buffering and user painting are switched on
 * only outside design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.Custom
{
    public class Custom9X9ImagePanel : Panel
    {
        private Image _intelligentBackgroundImage;

        public Custom9X9ImagePanel()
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

            Font = SkinHelper.HeaderBoxFont;
        }

        public virtual Image IntelligentBackgroundImage
        {
            get { return _intelligentBackgroundImage; }
            set
            {
                _intelligentBackgroundImage = value;
                // Raises the standard BackgroundImageChanged notification, as assigning
                // BackgroundImage would. IntelligentMargins raises nothing, so a margin change
                // shows only at the next repaint.
                OnBackgroundImageChanged(EventArgs.Empty);
            }
        }

        public virtual Padding IntelligentMargins { get; set; }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // Refresh repaints at once, so the new caption appears immediately.
                Refresh();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // BackColor only acts as a switch here: any non-transparent value is painted with the
            // skin's header background color, not with BackColor itself.
            if (BackColor != Color.Transparent)
            {
                e.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(SkinHelper.MainFormHeaderBoxBackgroundColor), ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (IntelligentBackgroundImage != null)
            {
                ScaledImageDrawHelper.DrawImage(e.Graphics, IntelligentBackgroundImage, IntelligentMargins, ClientRectangle);
            }

            if (!string.IsNullOrEmpty(Text))
            {
                var r = ClientRectangle;
                var bounds = new Rectangle(r.Left + Padding.Left, r.Top + Padding.Top, r.Width - Padding.Horizontal, r.Height - Padding.Vertical);
                var fontHeight = Font.Height;
                // Example: a 40-pixel-high padded area and a 20-pixel font height put the text row
                // 10 pixels below the padded top. The row is one font line high, so only one line
                // is visible and overflow ends in an ellipsis. Centering uses the Font property,
                // which the constructor sets to the same header font the text is drawn with.
                var txtRect = new Rectangle(bounds.Left, bounds.Top + (bounds.Height - fontHeight) / 2, bounds.Width, fontHeight);
                var sf = new StringFormat { Trimming = StringTrimming.EllipsisCharacter };
                e.Graphics.DrawString(Text, SkinHelper.HeaderBoxFont, SkinHelper.GetUntranslatedBrush(SkinHelper.MainFormHeaderBoxTextColor), txtRect, sf);
                sf.Dispose();
            }
        }
    }
}
