/*
 * Turns a snapshot grid view model into an image list item that carries the model in Tag, shows
 * the preview file, and uses the description for its text and tooltip.
 */
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using NorvoFen.Main.Snapshots.Restore;
using EltaTor.Tools.Text;

namespace NorvoFen.Main.Snapshots.ListViewing {
    internal static class SnapshotImageListViewHelper {
        public static MyImageListViewItem ToImageListViewItem(this SnapshotGridItemViewModel model) {
            MyImageListViewItem result = new MyImageListViewItem() {
                FileName = model.PreviewFilePath ?? string.Empty,
                Tag = model,
                Text = model.Description.SubstringIntelligent(100) ?? string.Empty,
                Details = model.TakenAtFormattedShort,
                Tooltip = model.Description ?? string.Empty,
            };
            // With no usable description, the text falls back to the capture time in the general
            // short date and time format.
            if (string.IsNullOrEmpty(result.Text)) {
                result.Text = model.TakenAt.ToString("g");
            }
            // A tooltip equal to the visible text adds nothing, so it is dropped; with an empty
            // tooltip no hint is shown.
            if (result.Text == result.Tooltip) {
                result.Tooltip = null;
            }

            // Details equal to the text are dropped as well, so the same string is not drawn
            // twice.
            if (result.Details == result.Text) {
                result.Details = null;
            }

            return result;
        }
    }
}
