/*
 * Holds one set of look-and-size settings for a text tab strip. Buttons and separators read these
 * at construction and paint time: colours per selected and hover state, fonts, heights, padding,
 * fixed tab width and skin element name. CloneSetGlobalAlignment lets a caller derive a variant
 * that differs only in alignment without touching the shared instance.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.TextTabs;

public class MyTextTabsDimensions
{
    public TextTabAlignment GlobalAlignment { get; set; }
    public Color BackColor { get; set; }

    public Color SelectedBackColor { get; set; }
    public Color HoverBackColor { get; set; }
    public Color SeparatorColor { get; set; }

    public Color SelectedNormalTextColor { get; set; }
    public Color SelectedHoverTextColor { get; set; }
    public Color UnselectedNormalTextColor { get; set; }
    public Color UnselectedHoverTextColor { get; set; }

    public Font Font { get; set; }
    public Font CheckedFont { get; set; }

    public Image SeparatorImage { get; set; }

    public int GlobalHeight { get; set; }
    public int GlobalPaddingX { get; set; }

    public int SelectedHeight { get; set; }
    public int SelectedPaddingX { get; set; }

    /// <summary>
    /// A value above zero forces one width on every tab button; zero or less lets each button fit
    /// its text plus twice SelectedPaddingX.
    /// </summary>
    public int SelectedWidth { get; set; }

    public int ItemSeparatorDistanceX { get; set; }

    /// <summary>
    /// Name of the associated SkinElement, needed for the Painter ...
    /// </summary>
    public string SkinElementName { get; set; }

    /// <summary>
    /// When true, the button painter defers to the skin's full state-to-image mapping instead of
    /// its own three-image choice.
    /// </summary>
    public bool AllowMoreHoverStyles { get; set; }
            
    /// <summary>
    /// Returns a copy, so the source object, possibly a skin-wide instance, keeps its own
    /// alignment.
    /// </summary>
    public MyTextTabsDimensions CloneSetGlobalAlignment(TextTabAlignment alignment)
    {
        var c = Clone();
        c.GlobalAlignment = alignment;
        return c;
    }

    /// <summary>
    /// Copies member by member. Font and SeparatorImage are reference types, so the copy points to
    /// the same Font and Image objects.
    /// </summary>
    private MyTextTabsDimensions Clone()
    {
        return new MyTextTabsDimensions
        {
            GlobalAlignment = GlobalAlignment,
            BackColor = BackColor,
            SelectedBackColor = SelectedBackColor,
            HoverBackColor = HoverBackColor,
            SeparatorColor = SeparatorColor,
            SelectedNormalTextColor = SelectedNormalTextColor,
            SelectedHoverTextColor = SelectedHoverTextColor,
            UnselectedNormalTextColor = UnselectedNormalTextColor,
            UnselectedHoverTextColor = UnselectedHoverTextColor,
            Font = Font,
            CheckedFont = CheckedFont,
            SeparatorImage = SeparatorImage,
            GlobalHeight = GlobalHeight,
            GlobalPaddingX = GlobalPaddingX,
            SelectedHeight = SelectedHeight,
            SelectedPaddingX = SelectedPaddingX,
            SelectedWidth = SelectedWidth,
            ItemSeparatorDistanceX = ItemSeparatorDistanceX,
            SkinElementName = SkinElementName,
            AllowMoreHoverStyles = AllowMoreHoverStyles
        };
    }
}
