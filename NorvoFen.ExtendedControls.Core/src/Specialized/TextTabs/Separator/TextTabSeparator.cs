/*
 * Draws the thin divider placed between tab buttons. It is 1 px wide and as tall as SelectedHeight
 * from the owner's dimensions at construction. Each paint fills it with the strip's BackColor and,
 * when a separator image is set, stretches that image over the whole client area.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.Specialized.TextTabs.Separator;

public class TextTabSeparator : Control
{
    #region Members

    private readonly TextTabsBaseControl _owner;

    #endregion

    #region Construction 

    public TextTabSeparator(TextTabsBaseControl owner)
    {
        _owner = owner;

        // Pretty much default settings, that do not need to be defined in the skin:
        DoubleBuffered = true;

        // ResizeRedraw makes a height change repaint the scaled image rather than leave stale
        // pixels.
        SetStyle(ControlStyles.AllPaintingInWmPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.UserPaint |
            ControlStyles.OptimizedDoubleBuffer, true);

        UpdateStyles();

        Enabled = true;
        Visible = true;
        TabStop = false;

        Width = 1;

        Height = _owner.Dimensions.SelectedHeight;
    }

    #endregion

    #region Overrides

    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
        base.OnPaintBackground(pevent);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // Read on every paint, so a changed image or colour in the dimensions shows on the next
        // repaint.
        var img = _owner.Dimensions.SeparatorImage;
        if (img == null)
        {
            e.Graphics.Clear(_owner.Dimensions.BackColor);
            return;
        }

        e.Graphics.Clear(_owner.Dimensions.BackColor);
        ScaledImageDrawHelper.DrawImage(e.Graphics, img, Padding.Empty, ClientRectangle);
    }

    #endregion
}
