/*
 * Shows the image selection dialog and returns the chosen images and category, or null. When the
 * form reports nothing to select, only an information message box appears and the dialog is
 * skipped. The parameters class carries the preselection, mode and category into the form, and the
 * result class carries the form's selection back out.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.Assets.Images.Other
{
    internal static class AssetManagementImagesUISelectionController
    {

        public static SelectImagesResult SelectImages(SelectImagesParameters parameters)
        {
            // The form is disposed by the using block after its SelectedAssets and AssetCategory
            // have been read.
            using (var form = new SelectImageForm())
            {
                if (form.HasNothingToSelect == true)
                {
                    MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
                    {
                        Owner = parameters.Owner,
                        Text = Properties.Resources.SR_NoImagesPresent,
                        Caption = RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Information,
                        DefaultButton = MessageBoxDefaultButton.Button1
                    });
                    // Null here means there were no images at all, which callers cannot tell apart
                    // from a canceled dialog.
                    return null;
                }
                form.SelectedAsset = parameters.SelectedAsset;
                form.SelectionMode = parameters.SelectionMode;
                form.EnableNoneButton = parameters.EnableNoneButton;
                form.AssetCategory = parameters.Category;
                // Both DialogResult.OK and the form's WasClosedWithOK flag must hold, so any other
                // way of closing yields null.
                if (form.ShowDialog(parameters.Owner) == DialogResult.OK && form.WasClosedWithOK == true)
                {
                    return new SelectImagesResult()
                    {
                        Images = form.SelectedAssets,
                        Category = form.AssetCategory
                    };
                }
                return null;
            }
        }

    }

    /// <summary>
    /// Copied onto the selection form before it is shown; Owner is also the owner of the "no
    /// images" message box.
    /// </summary>
    public class SelectImagesParameters
    {

        public IWin32Window Owner { get; set; }

        public AssetSelectionMode SelectionMode { get; set; }

        public WebImageAsset SelectedAsset { get; set; }

        /// <summary>
        /// Passed to the form as EnableNoneButton.
        /// </summary>
        public bool EnableNoneButton { get; set; }

        public WebAssetCategory Category { get; set; }

    }

    /// <summary>
    /// The Category is read back from the form, so it reflects any category the user switched to in
    /// the dialog.
    /// </summary>
    public class SelectImagesResult
    {

        public WebImageAsset[] Images { get; set; }

        public WebAssetCategory Category { get; set; }

    }
}
