/*
 * Web fonts used by the page, as built by the font-usage ToViewModel: one entry per usage in input
 * order. Id is not set by that conversion and stays 0.
 */
using System.Collections.Generic;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingUsedWebFontFamiliesApiModel
{
    public int Id { get; set; }

    public List<OnPageEditingUsedWebFontFamilyApiModel> Values { get; set; }
}

/// <summary>
/// Apart from Family, every field is null when the family was not found among the known fonts.
/// </summary>
internal sealed class OnPageEditingUsedWebFontFamilyApiModel
{
    public string Family { get; set; }
    public string WithFallbacks { get; set; }
    public string Category { get; set; }
    public string Kind { get; set; }
    public string Version { get; set; }
    public List<string> Variants { get; set; }
    public List<string> Subsets { get; set; }
}
