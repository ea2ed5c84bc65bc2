/*
 * Describes one font in a more-fonts result: family, a WithFallbacks value, category, kind and
 * version, with string lists of its variants and subsets.
 */
using System.Collections.Generic;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingInsertMoreFontsResultApiModel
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
