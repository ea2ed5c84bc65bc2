/*
 * Skinned bar of fixed height 48 that paints itself, taking background and separator colors from
 * the current skin's layout designer settings on every paint. A bottom separator line is drawn on
 * each paint, and a top line only when DrawTopLine is set. Outside design mode the constructor
 * switches to owner-drawn, double-buffered painting and takes font and text color from the skin.
 * BackColor, Height, MinimumSize and MaximumSize ignore assigned values and report skin or
 * constant values instead.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner;

public class LayoutDesignerHeaderExpandCollapseWithVariantsPanel : Panel
{
    private bool _drawTopLine;

    public LayoutDesignerHeaderExpandCollapseWithVariantsPanel()
    {
        // In design mode the constructor skips both the skin lookups and the style change.
        if (!DesignModeHelper.IsDesignMode)
        {
            DoubleBuffered = true;

            // AllPaintingInWmPaint plus UserPaint routes background and foreground painting
            // through OnPaintBackground and OnPaint during WM_PAINT. ResizeRedraw repaints the
            // whole control after a resize, so the lines are redrawn at the new width.
            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.UserPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);

            UpdateStyles();

            Font = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.ShowMoreLessFont;
            ForeColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.ShowMoreLessTextColorNormal;
        }

        Text = string.Empty;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool DrawTopLine
    {
        get { return _drawTopLine; }
        set
        {
            // Repaints only on an actual change. Refresh repaints synchronously rather than
            // waiting for the next paint message.
            if (_drawTopLine != value)
            {
                _drawTopLine = value;

                if (!DesignModeHelper.IsDesignMode)
                {
                    this.Refresh();
                }
            }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color BackColor
    {
        get { return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor; }
        // The assigned value is discarded, and the skin color is stored instead.
        set { base.BackColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor; }
    }


    /// <summary>
    /// Hides Control.Height. Reads through this type, including this.Height inside OnPaint, yield
    /// the constant 48 rather than the measured height.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new int Height
    {
        get
        {
            return LayoutDesignerDimensions.VariantsBarHeight;
        }
        set
        {
            base.Height = LayoutDesignerDimensions.VariantsBarHeight;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MinimumSize
    {
        get { return new Size(10, LayoutDesignerDimensions.VariantsBarHeight); }
        set { base.MinimumSize = new Size(10, LayoutDesignerDimensions.VariantsBarHeight); }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MaximumSize
    {
        get { return new Size(16384, LayoutDesignerDimensions.VariantsBarHeight); }
        set { base.MaximumSize = new Size(16384, LayoutDesignerDimensions.VariantsBarHeight); }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        base.OnPaintBackground(e);

        e.Graphics.Clear(NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos.VariantsAreaBackgroundColor);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        var myAppearance = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.LayoutDesignerAppearanceInfos;

        var backColor = myAppearance.VariantsAreaBackgroundColor;
        var lineColor = myAppearance.VariantsAreaSeparatorLineColor;

        e.Graphics.Clear(backColor);

        var linePen = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedPen(lineColor);

        if (_drawTopLine)
        {
            e.Graphics.DrawLine(linePen, 0, 0, this.Width, 0);
        }

        // this.Height here is the hidden property, so the line lands at y = 48 - 1 = 47, while the
        // width uses the real Width.
        e.Graphics.DrawLine(linePen, 0, this.Height - 1, Width, this.Height - 1);
    }
}
