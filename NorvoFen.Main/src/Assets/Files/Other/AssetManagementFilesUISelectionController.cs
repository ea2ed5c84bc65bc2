/*
 * Shows a modal file-picking dialog set up from a parameter object and wraps the chosen assets in
 * a result object. SelectFiles copies the parameters onto a SelectFileForm, shows it against the
 * given owner and disposes the form afterward. Callers get null when nothing was confirmed.
 */
using NorvoFen.Main.Assets.Images.Other;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;

namespace NorvoFen.Main.Assets.Files.Other {
    internal static class AssetManagementFilesUISelectionController {

        public static SelectFilesResult SelectFiles(SelectFilesParameters parameters) { using (var form = new SelectFileForm()) {
            form.SelectedAsset = parameters.SelectedAsset;
            form.SelectionMode = parameters.SelectionMode;
            form.EnableNoneButton = parameters.EnableNoneButton;
            form.AllowedFileTypes = parameters.AllowedFileTypes;
            // Both the dialog result and the form's own WasClosedWithOK flag must agree, so any
            // other close, including Cancel, falls through to return null.
            if (form.ShowDialog(parameters.Owner) == DialogResult.OK && form.WasClosedWithOK) {
                var result = new SelectFilesResult();
                result.Files = form.SelectedAssets;
                return result; }
            return null; } }
    }

    public class SelectFilesParameters {

        public IWin32Window Owner { get; set; }
        public AssetSelectionMode SelectionMode { get; set; }
        public WebFileAsset SelectedAsset { get; set; }
        public bool EnableNoneButton { get; set; }
        public NorvoFen.RuntimeBusinessLogic.Webbing.Assets.WebAssetCategory Category { get; set; }
        public string AllowedFileTypes { get; set; }

    }

    public class SelectFilesResult {

        public WebFileAsset[] Files { get; set; }
        public NorvoFen.RuntimeBusinessLogic.Webbing.Assets.WebAssetCategory Category { get; set; }
        /// <summary>
        /// Gives the first entry of Files, or null when Files is null or empty.
        /// </summary>
        public WebFileAsset File { get => Files is not null && Files.Length > 0 ? Files[0] : null; }
    }

}
