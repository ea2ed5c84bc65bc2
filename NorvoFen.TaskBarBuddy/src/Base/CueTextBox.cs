/*
 * Text box that paints a grey cue text on top of its own drawing whenever it is empty, unfocused
 * and has a cue set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.TaskBarBuddy.Base
{
	public class CueTextBox : System.Windows.Forms.TextBox
	{
		private string _cueText;
		public string CueText
		{
			get { return _cueText; }
			set
			{
				_cueText = value;
				// Repaints at once so a changed cue shows without waiting for another paint.
				Invalidate();
			}
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc(ref m);

			// if we get the WM_PAINT message and the
			// control has no text and we don't have
			// focus, draw the cue text...this assumes
			// non-multiline...you could get fancier if you
			// wanted by directly using DrawText, but this
			// works
			if (m.Msg == 0xF)
			{
				if (!Focused && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(CueText))
				{
					using (Graphics g = CreateGraphics())
					{
						// The background matches the box: BackColor when enabled, the system
						// control colour when disabled.
						TextRenderer.DrawText(g, CueText, Font, ClientRectangle, SystemColors.GrayText, Enabled ? BackColor : SystemColors.Control, TextFormatFlags.Default);
					}
				}
			}
		}
	}
}
