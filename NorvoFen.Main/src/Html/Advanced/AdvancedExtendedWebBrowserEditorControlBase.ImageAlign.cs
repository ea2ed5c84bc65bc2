using NorvoFen.Main.Html.Common;
using NorvoFen.Main.Html.Editor;

namespace NorvoFen.Main.Html.Advanced
{
    public partial class AdvancedExtendedWebBrowserEditorControlBase
    {
        /// <summary>
        /// Lets the selected picture float beside the text (or not), with the margins that go with it.
        /// </summary>
        public void ExecuteSetImageAlign(ImageAlignments alignment)
        {
            if (!CanImageProperties)
            {
                return;
            }

            var element = CurrentSelectionControl.item(0);
            ImageAlignmentsHelper.ApplyCss(element, alignment);
            ImageAlignmentsHelper.ApplyMargins(element, alignment);
        }
    }
}
