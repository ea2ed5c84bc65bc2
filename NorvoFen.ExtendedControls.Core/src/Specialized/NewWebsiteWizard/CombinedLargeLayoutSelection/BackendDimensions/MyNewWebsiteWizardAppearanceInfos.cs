/*
 * A mutable set of colours and fonts for the wizard's appearance. Every property is an
 * auto-property with no default, so an unset Color reads as Color.Empty and an unset Font as null.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;

/// <summary>
/// Appearance infos.
/// </summary>
public sealed class MyNewWebsiteWizardAppearanceInfos
{
    public Color ListLineSeparatorColor
    {
        get;
        set;
    }

    public Color TopPanelBackgroundColor
    {
        get;
        set;
    }

    public Color LogoSelectionTextShadowColor
    {
        get;
        set;
    }

    public Color LogoSelectionTextColor
    {
        get;
        set;
    }

    public Color HeaderBackgroundColor
    {
        get;
        set;
    }

    public Color ContentBackgroundColor
    {
        get;
        set;
    }

    public Color HeaderTextColor
    {
        get;
        set;
    }

    public Color LayoutLineColor
    {
        get;
        set;
    }

    /// <summary>
    /// This reads Font.Height on every call, so it throws NullReferenceException while Font is
    /// null. The view infos add it plus 8 to get the vertical offset of the layout frame.
    /// </summary>
    public int FontHeight => this.Font.Height;

    public Font Font
    {
        get;
        set;
    }

    public Font FontBold
    {
        get;
        set;
    }

    public Color TextColor
    {
        get;
        set;
    }

    public Color BackgroundColor
    {
        get;
        set;
    }

    public Color GroupBoxBackgroundColor
    {
        get;
        set;
    }

    public Color GroupBoxTextColor
    {
        get;
        set;
    }
}
