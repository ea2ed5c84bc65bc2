/*
 * Text box that paints gray cue text after the native control has drawn itself, shown only while
 * the box is unfocused, empty and has cue text set; setting CueText invalidates so the change
 * shows at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.TaskBarBuddy.Base
{
  public class CueTextBox : TextBox
  {
    private string _cueText;

    public string CueText
    {
      get
      {
        return _cueText;
      }
      set
      {
        _cueText = value;
        Invalidate();
      }
    }

    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);

      if (m.Msg == 0xF) // WM_PAINT
      {
        if (!Focused && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(CueText))
        {
          using (Graphics g = CreateGraphics())
          {
            // The text background is BackColor while enabled and the system control color while
            // disabled.
            TextRenderer.DrawText(g, CueText, Font, ClientRectangle, SystemColors.GrayText, Enabled ? BackColor : SystemColors.Control, TextFormatFlags.Default);
          }
        }
      }
    }
  }
}
