/*
 * Turns one text tab element into a sticky toggle button on a tab strip. The strip's dimension
 * settings drive the button's size, font, text colours and skin look. At construction the button
 * takes its height and width from the owner's dimensions. Outside the designer, CreateViewInfo
 * swaps in TextTabButtonViewInfo. That view info hands out TextTabButtonSkinEditorPainter and the
 * skin element named in the dimensions. The painter then picks text colour and skin image index
 * from the button's Checked and hot state. Focus and glyph skinning are pinned, so the buttons
 * never take keyboard focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;

namespace NorvoFen.ExtendedControls.Core.Specialized.TextTabs.Button;

[Designer(typeof(MyButtonCustomerDesigner))]
public class TextTabButton : CheckButton
{
    #region Construction

    internal TextTabElement AssociatedElement { get; }
    internal TextTabsBaseControl Owner { get; }

    public TextTabButton(TextTabElement associatedElement, TextTabsBaseControl owner)
    {
        AssociatedElement = associatedElement;
        Owner = owner;

        if (!DesignModeHelper.IsDesignMode)
        {
            // Skipped in the designer, where Owner.Dimensions may come from an empty default
            // object.
            calcButtonWidth();
        }
    }

    private void calcButtonWidth()
    {
        var dims = Owner.Dimensions;

        Appearance.TextOptions.VAlignment = VertAlignment.Center;
        Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        Appearance.Options.UseTextOptions = true;

        Height = dims.SelectedHeight;
        Padding = new Padding(0);
        Margin = new Padding(0);

        // A single '&' would be read as a mnemonic marker and vanish, so it is doubled for
        // display. The raw text is still what gets measured below.
        Text = AssociatedElement.Text.Replace("&", "&&");

        Width = 10;

        var sz = calcSize(AssociatedElement.Text);
        int calcWidth;

        // ReSharper disable once MergeConditionalExpression
        if (dims.SelectedWidth > 0)
        {
            // Always same width for all cells:
            calcWidth = dims.SelectedWidth;
        }
        else
        {
            // Define widths individually for largest possible text:
            calcWidth = sz.Width + dims.SelectedPaddingX * 2;
        }

        Width = calcWidth;
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        var dims = Owner.Dimensions;
        // Font and focus settings are applied here, after the control is created, and not in the
        // constructor.
        Appearance.Font = dims.Font;
        AllowGlyphSkinning = DefaultBoolean.True;

        AllowFocus = false;
        TabStop = false;
    }

    private Size calcSize(string text)
    {
        // Measured on a bitmap, not on the button: a handle made before the button has its parent stays
        // a top-level window under mono, and the button never shows on its strip.
        using (var bitmap = new Bitmap(1, 1))
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            return TextUtils.GetStringSize(g, text, Owner.Dimensions.Font);
        }
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Design mode keeps the stock view info so the designer can draw the button without the
    /// owner's dimensions.
    /// </summary>
    protected override BaseStyleControlViewInfo CreateViewInfo()
    {
        if (DesignModeHelper.IsDesignMode)
        {
            return base.CreateViewInfo();
        }

        return new TextTabButtonViewInfo(this);
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override bool AllowFocus
    {
        get { return false; }
        set { base.AllowFocus = false; }
    }

    #endregion

    #region Public interface

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public new DefaultBoolean AllowGlyphSkinning
    {
        get
        {
            return DefaultBoolean.True;
        }
        set
        {
            base.AllowGlyphSkinning = DefaultBoolean.True;
        }
    } 
    
    #endregion
}

#region Custom UI Handling 

public class TextTabButtonSkinEditorPainter : SkinEditorButtonPainter
{
    #region Construction 
    
    private readonly TextTabButton _owner;

    public TextTabButtonSkinEditorPainter(DevExpress.Skins.ISkinProvider provider, TextTabButton owner)
        : base(provider)
    {
        _owner = owner;
    }
    #endregion 

    /// <summary>
    /// Chooses among four colours from the owner's dimensions by two tests: Checked (selected or
    /// not) and the Hot flag (hover or normal). Without an owner it falls back to the current
    /// skin's dialog button text colour.
    /// </summary>
    protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
    {
        if (_owner == null)
        {
            return NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonTextColor;
        }

        var state = _owner.GetViewInfo().State;

        if (_owner.Checked)
        {
            if (!state.HasFlag(DevExpress.Utils.Drawing.ObjectState.Hot))
            {
                return _owner.Owner.Dimensions.SelectedNormalTextColor;
            }

            return _owner.Owner.Dimensions.SelectedHoverTextColor;
        }

        if (!state.HasFlag(DevExpress.Utils.Drawing.ObjectState.Hot))
        {
            return _owner.Owner.Dimensions.UnselectedNormalTextColor;
        }

        return _owner.Owner.Dimensions.UnselectedHoverTextColor;
    }

    #region Skin overrides

    /// <summary>
    /// With AllowMoreHoverStyles the skin's own state-to-image mapping is used. Otherwise only
    /// three images are used: 1 for any checked button, hovered or not; 2 for hovered unchecked; 0
    /// for everything else.
    /// </summary>
    protected override int CalcImageIndexCore(DevExpress.Utils.Drawing.ObjectState state)
    {
        if (_owner == null)
        {
            return 0;
        }

        if (_owner.Owner.Dimensions.AllowMoreHoverStyles)
        {
            return base.CalcImageIndexCore(state);
        }

        if (_owner.Checked)
        {
            return 1;
        }

        if (!state.HasFlag(DevExpress.Utils.Drawing.ObjectState.Hot))
        {
            return 0;
        }

        return 2;
    }
    /// <summary>
    /// The element is looked up by name in the active common skin, so SkinElementName must name an
    /// element that skin contains.
    /// </summary>
    protected override DevExpress.Skins.SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
    {
        // Just show _something_ in the designer ... 
        if (DesignModeHelper.IsDesignMode || _owner == null)
        {
            return base.GetSkinElement(e, kind);
        }

        var s = DevExpress.Skins.CommonSkins.GetSkin(
            DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);

        // Do NOT(!) use "ButtonsPanel"
        var elemName = _owner.Owner.Dimensions.SkinElementName;
        return s[elemName];
    }

    /// <summary>
    /// Left empty so no focus rectangle is drawn over the tab.
    /// </summary>
    protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
        // Do nothing because we do weird things with tabs anyway ... 
    }
    
    #endregion 
}

// Credits: https://www.devexpress.com/Support/Center/Question/Details/T478814
// Necessary to use the correct skin element states and the correct image indexes
// => ultimately leads to the correct size to be displayed
public class TextTabButtonViewInfo : SimpleButtonViewInfo
{
    #region Construction
    
    private readonly TextTabButton _owner;

    public TextTabButtonViewInfo(TextTabButton owner) : base(owner)
    {
        _owner = owner;
    }
    #endregion 
    
    /// <summary>
    /// Animation is off, so state changes repaint at once.
    /// </summary>
    public override bool AllowAnimation => false;

    /// <summary>
    /// Retrieves the correct skin element for the specified button.
    /// </summary>
    /// <param name="commonElement"></param>
    /// <returns></returns>
    protected override DevExpress.Skins.SkinElement GetSkinElement(string commonElement)
    {
        // Just show _something_ in the designer ... 
        if (DesignModeHelper.IsDesignMode || _owner == null)
        {
            return base.GetSkinElement(commonElement);
        }

        var s = DevExpress.Skins.CommonSkins.GetSkin(
            DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);

        // Do NOT(!) use "ButtonsPanel"
        var elemName = _owner.Owner.Dimensions.SkinElementName;
        return s[elemName];
    }
    
    /// <summary>
    /// Outside the designer a fresh custom painter tied to this button is returned on each call,
    /// with no skin provider.
    /// </summary>
    protected override EditorButtonPainter GetButtonPainter()
    {
        // Show something in the designer ...
        return DesignModeHelper.IsDesignMode 
            ? base.GetButtonPainter() 
            : new TextTabButtonSkinEditorPainter(null, _owner);
    }
}

#endregion 
