/*
 * A plain data holder pairing a CSS selector with its rules, whose debugger display joins the
 * rules and treats null as empty.
 */
using System.Diagnostics;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors
{
    [DebuggerDisplay("{DebugInfo}")]
    internal sealed class CssInfo
    {
        public string CssSelector { get; set; }

        public string[] CssRules { get; set; }

        private string DebugInfo
        {
            get { return "Selector = „" + CssSelector + "“, rules = „" + string.Join(", ", CssRules ?? new string[0]) + "“"; }
        }
    }
}
