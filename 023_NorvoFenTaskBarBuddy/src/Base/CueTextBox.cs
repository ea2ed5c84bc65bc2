/*
 * TextBox that draws grey hint text over itself whenever it is unfocused, empty and has a cue text
 * set. It draws the hint after each native paint message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.TaskBarBuddy.Base
{
    public class CueTextBox : TextBox
    {
        private const int WmPaint = 0x000F;

        private string _cueText;

        public string CueText
        {
            get => _cueText;
            set
            {
                _cueText = value;
                // Repaints at once so a changed cue text shows without waiting for another paint.
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The native paint runs first, so the cue text is drawn on top of what the control
            // itself painted.
            base.WndProc(ref m);

            if (m.Msg == WmPaint)
            {
                if (!Focused && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(CueText))
                {
                    using (var graphics = CreateGraphics())
                    {
                        TextRenderer.DrawText(
                            graphics,
                            CueText,
                            Font,
                            ClientRectangle,
                            SystemColors.GrayText,
                            Enabled ? BackColor : SystemColors.Control,
                            TextFormatFlags.Default);
                    }
                }
            }
        }
    }
}
