/*
 * Carries the template info of the element that was selected or double-clicked in the template
 * selection control.
 */
namespace NorvoFen.Main.Pages.TemplateFileSelection {
    using System;

    public class PageTemplateFileSelectedEventArgs : EventArgs {
        public PageTemplateFileSelectedEventArgs(PageTemplateFileInfo selectedItem) {
            SelectedItem = selectedItem;
        }

        public PageTemplateFileInfo SelectedItem { get; }
    }
}
