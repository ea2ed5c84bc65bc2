/*
 * Pairs a numeric Id with a list of used web font families. Each entry in Values has the same
 * shape as a more-fonts result: family, WithFallbacks value, category, kind and version, plus
 * string lists of variants and subsets.
 */
using System.Collections.Generic;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingUsedWebFontFamiliesApiModel
    {
        public int Id { get; set; }
        public System.Collections.Generic.List<OnPageEditingUsedWebFontFamilyApiModel> Values { get; set; }
    }

    internal sealed class OnPageEditingUsedWebFontFamilyApiModel
    {
        public string Family { get; set; }
        public string WithFallbacks { get; set; }
        public string Category { get; set; }
        public string Kind { get; set; }
        public string Version { get; set; }
        public System.Collections.Generic.List<string> Variants { get; set; }
        public System.Collections.Generic.List<string> Subsets { get; set; }
    }
}
