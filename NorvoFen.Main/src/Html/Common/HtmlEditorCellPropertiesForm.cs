using System.ComponentModel;

namespace NorvoFen.Main.Html.Common
{
    /// <summary>
    /// The properties dialog of table cells in the HTML editor; the table dialog
    /// (<see cref="HtmlEditorEditTableForm"/>) offers its alignments.
    /// </summary>
    public class HtmlEditorCellPropertiesForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
    {
        public enum HorizontalAlignmentType
        {
            [Description("Standard")] Standard,
            [Description("Left")] Left,
            [Description("Right")] Right,
            [Description("Center")] Center,
            [Description("Justify")] Justify
        }

        public enum VerticalAlignmentType
        {
            [Description("Standard")] Standard,
            [Description("Top")] Top,
            [Description("Middle")] Middle,
            [Description("Baseline")] BaseLine,
            [Description("Bottom")] Bottom
        }
    }
}
