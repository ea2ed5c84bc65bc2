/*
 * Pairs a layout info with its list position, state, optional tag and its variant wrappers. It
 * also chooses which preview image represents the layout.
 */
using System.Diagnostics;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;

/// <summary>
/// Wraps the layout info into a structure the CombinedLargeLayoutSelectionInnerControl can understand.
/// </summary>
[DebuggerDisplay("Layout index = {Index}")]
internal sealed class BackendLayoutWrapper
{
    public BaseLayoutInfo UnderlyingInfo
    {
        get;
        set;
    }

    /// <summary>
    /// Position in the list. Drawing rectangles use Index times (frame width plus 22), and the
    /// equality helpers compare layouts by this value.
    /// </summary>
    public int Index
    {
        get;
        set;
    }

    public object? Tag
    {
        get;
        set;
    }

    public ItemState State
    {
        get;
        set;
    }

    public BackendVariantWrapper[] Variants
    {
        get;
        set;
    }

    /// <summary>
    /// Example: with variants whose states are {none, Selected}, this returns the second variant's
    /// large preview.
    /// </summary>
    public System.Drawing.Image? GetImage()
    {
        var variants = this.Variants;

        // The pattern matches both a null and an empty array, and either case falls back to the
        // layout's own no-variants image.
        if (variants is not { Length: > 0 })
        {
            return this.UnderlyingInfo.NoVariantsImage;
        }

        foreach (var v in this.Variants)
        {
            if (v.State.HasFlag(ItemState.Selected))
            {
                return v.UnderlyingInfo.PreviewImageLarge;
            }
        }

        // When no variant is selected, the first variant stands in.
        return this.Variants[0].UnderlyingInfo.PreviewImageLarge;
    }
}
