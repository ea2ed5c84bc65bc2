/*
 * Pairs a variant info with its position inside its parent layout, its state, an optional tag and
 * a back-reference to that layout.
 */
using System.Diagnostics;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;

/// <summary>
/// Wraps the variant info into a structure the CombinedLargeLayoutSelectionInnerControl can understand.
/// </summary>
[DebuggerDisplay("Variant index = {Index}, Layout index = {Parent.Index}")]
internal sealed class BackendVariantWrapper
{
    public BaseVariantInfo UnderlyingInfo
    {
        get;
        set;
    }

    /// <summary>
    /// Position within the parent's Variants, multiplied by the variant width plus 1 to get its x
    /// offset.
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

    /// <summary>
    /// Must be set before drawing or comparison, since SingleVariantViewInfo and the equality
    /// helpers read Parent.Index without a null check.
    /// </summary>
    public BackendLayoutWrapper Parent
    {
        get;
        set;
    }
}
