/*
 * Fixed-height header panel whose padding can change only through the two Notify methods. Those
 * methods widen the right padding to make room for a hover icon and later restore it. The
 * constructor records the starting padding so that the restore step has a baseline.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.Specialized.General;

public class HeaderBoxPanel : CustomUniColorPanel
{
    private const int WantHeight = 62;

    /// <summary>
    /// Baseline padding captured once in the constructor. Both Notify methods compute from it, so
    /// repeated show calls do not keep adding width.
    /// </summary>
    private readonly Padding _initialPadding;

    #region spezielle Properties exclusive

    /// <summary>
    /// set-Methode ist hier absichtlich leer, da sich diese Property nicht ändern lässt!
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Padding Padding
    {
        get { return base.Padding; }
        set { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MinimumSize
    {
        get { return new Size(0, WantHeight); }
        set { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MaximumSize
    {
        get { return new Size(16384, WantHeight); }
        set { }
    }

    #endregion

    public HeaderBoxPanel()
    {
        base.Padding = new Padding(19, 10, 7, 5);
        _initialPadding = base.Padding;
    }

    internal void NotifyShowHoverIconVisible(Size iconSize)
    {
        // Right padding becomes twice the baseline plus the icon width. With a baseline right of 7
        // and a 16-pixel icon it is 7*2+16 = 30.
        var newPadding = new Padding(_initialPadding.Left, _initialPadding.Top, (_initialPadding.Right * 2) + iconSize.Width, _initialPadding.Bottom);

        base.Padding = newPadding;

        Invalidate();
    }

    internal void NotifyHideHoverIconVisible()
    {
        base.Padding = _initialPadding;

        Invalidate();
    }
}
