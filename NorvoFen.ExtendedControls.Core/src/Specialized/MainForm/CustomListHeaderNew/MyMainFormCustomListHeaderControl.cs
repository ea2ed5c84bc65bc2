/*
 * Single-line list header that paints its text uppercased, vertically centred and left-indented by
 * padding, with a separator line along the bottom edge. Font, text color, background and line
 * color are looked up in the current skin's main form tree list settings on every read. The
 * overridden properties ignore assigned values. Height is fixed at 32 through MinimumSize and
 * MaximumSize, while width may range from 20 to 16384.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using Font = System.Drawing.Font;
using Padding = System.Windows.Forms.Padding;
using Size = System.Drawing.Size;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomListHeaderNew;

public class MyMainFormCustomListHeaderControl : Panel
{
    public MyMainFormCustomListHeaderControl()
    {
        if (!DesignModeHelper.IsDesignMode)
        {
            DoubleBuffered = true;

            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.UserPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);

            UpdateStyles();

            Font = myFont;
            ForeColor = myForeColor;
            base.BackColor = myBackColor;
        }
    }

    #region members

    private const int myHeight = 32;

    private static Font myFont
    {
        get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.F8ListHeaderFont; }
    }

    private static System.Drawing.Color myForeColor
    {
        get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.F8ListHeaderForegroundColor; }
    }

    private static System.Drawing.Color myBackColor
    {
        get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.F8ListHeaderBackgroundColor; }
    }

    private static System.Drawing.Color myLineColor
    {
        get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.F8ListHeaderBorderColor; }
    }

    #endregion

    #region overrides

    /// <summary>
    /// Default left indent of 8 pixels, which OnPaint subtracts before placing the text.
    /// </summary>
    protected override Padding DefaultPadding => new Padding(8, 0, 0, 0);

    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override string? Text
    {
        get { return base.Text; }

        set
        {
            // Stores the invariant uppercase form, so the getter returns uppercase too. Null stays
            // null, and each assignment repaints immediately.
            base.Text = value?.ToUpperInvariant();

            this.Refresh();
        }
    }

    public override Size MinimumSize
    {
        get => new Size(20, myHeight);
        set => base.MinimumSize = new Size(20, myHeight);
    }

    public override Size MaximumSize
    {
        get => new Size(16384, myHeight);
        set => base.MaximumSize = new Size(16384, myHeight);
    }


    /// <summary>
    /// Getter and setter both use the skin font, so the font follows the current skin whenever it
    /// is read.
    /// </summary>
    public override Font Font
    {
        get { return myFont; }
        set { base.Font = myFont; }
    }

    public override System.Drawing.Color ForeColor
    {
        get { return myForeColor; }
        set { base.ForeColor = myForeColor; }
    }

    public override System.Drawing.Color BackColor
    {
        get { return myBackColor; }
        set { base.BackColor = myBackColor; }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        base.OnPaintBackground(e);

        //Remember this bit of code if you ever want the control to be transparent. (You're welcome!)
        if (BackColor != Color.Transparent)
        {
            // Skipped when the skin color is Transparent, leaving whatever the base call painted.
            e.Graphics.Clear(BackColor);
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        e.Graphics.Clear(BackColor); // ist nicht (verlässlich) vorher schon geschehen

        if (!string.IsNullOrEmpty(this.Text))
        {
            Rectangle frame = this.ClientRectangle;

            // Inner rectangle after padding. With the default padding (8,0,0,0) on a 200x32
            // control it is at x 8, y 0, 192 wide and 32 high.
            Rectangle paddedFrame = new Rectangle(frame.Left + Padding.Left, frame.Top + Padding.Top, frame.Width - Padding.Horizontal, frame.Height - Padding.Vertical);

            int wantTextHeight = Font.Height;
            // Centres one text line vertically using integer division. For a font height of 15 the
            // top is 0 + (32 - 15) / 2 = 8.
            Rectangle remainingRectangle = new Rectangle(paddedFrame.Left, paddedFrame.Top + ((paddedFrame.Height - wantTextHeight) / 2), paddedFrame.Width, wantTextHeight);

            using StringFormat format = new StringFormat()
            {
                Trimming = StringTrimming.EllipsisCharacter, // for completeness
            };

            // The StringFormat cuts overlong text with an ellipsis. The rectangle is one font
            // height tall, so only one line fits.
            e.Graphics.DrawString(Text, Font, ProducerSkinManager.Instance.GetUntranslatedBrush(ForeColor), remainingRectangle, format);
        }

        var linePen = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedPen(myLineColor);

        // Drawn on row Bottom - 1 because Bottom itself lies outside the client area. The line is
        // drawn whether or not there is text.
        e.Graphics.DrawLine(linePen, this.ClientRectangle.Left, this.ClientRectangle.Bottom - 1, this.ClientRectangle.Right, this.ClientRectangle.Bottom - 1);
    }

    #endregion
}
