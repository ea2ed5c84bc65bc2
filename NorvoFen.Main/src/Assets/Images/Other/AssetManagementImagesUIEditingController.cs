/*
 * Runs the full image-editing UI to rotate, scale or edit an image asset or a plain image file.
 * Each entry point builds one parameter object with two fillParameters calls: first from the
 * source (asset or path), then from the optional option set. The second call assigns
 * UseEmbeddedColorManagement and HandleInfoLinkClick again, so its values are the ones used. For
 * assets the editor's result goes to handleResult, which writes the transformations back and
 * stores the asset. The path overload only hands back the new file path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UIFull;
using NorvoFen.ImageEditing.UIFull.Parameters;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Assets.Images.Other
{
    internal static class AssetManagementImagesUIEditingController
    {

        #region Berabeitungs-Einstiegspunkte

        /// <summary>
        /// The Edit access check wraps the whole operation, including the editor dialog and storing
        /// the asset in handleResult.
        /// </summary>
        public static bool RotateImage(WebImageAsset imageAsset, ImageAssetEditParameters eps = null)
        {
            using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, imageAsset))
            {
                var parameters = new RotateImageParameters();
                fillParameters(parameters, imageAsset);
                fillParameters(parameters, eps);

                var result = FullUIOperationsController.RotateImage(parameters);
                return handleResult(result, imageAsset);
            }
        }

        public static bool ScaleImage(WebImageAsset imageAsset, ImageAssetEditParameters eps = null)
        {
            using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, imageAsset))
            {
                var parameters = new ScaleImageParameters();
                fillParameters(parameters, imageAsset);
                fillParameters(parameters, eps);

                var result = FullUIOperationsController.ScaleImage(parameters);
                return handleResult(result, imageAsset);
            }
        }

        public static bool EditImage(WebImageAsset imageAsset, ImageAssetEditParameters eps = null)
        {
            using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, imageAsset))
            {
                var parameters = new EditImageParameters();
                fillParameters(parameters, imageAsset);
                fillParameters(parameters, eps);

                var result = FullUIOperationsController.EditImage(parameters);
                return handleResult(result, imageAsset);
            }
        }

        /// <summary>
        /// There is no access check and no stored transformations here. On success imageFilePath is
        /// replaced with the result's working copy path, and on a canceled (null) result it is left
        /// unchanged and false is returned.
        /// </summary>
        public static bool EditImage(ref string imageFilePath, ImageAssetEditParameters eps = null)
        {
            var parameters = new EditImageParameters();
            fillParameters(parameters, imageFilePath);
            fillParameters(parameters, eps);

            var result = FullUIOperationsController.EditImage(parameters);
            if (result != null)
            {
                imageFilePath = result.WorkingCopyImageFilePath;
            }
            return (result != null);
        }

        #endregion
        #region Parameterzusammenstellung

        /// <summary>
        /// The original and working copy paths both come from the asset. The asset's
        /// TransformationsXml is deserialized and handed to the editor as StoreInformations. The
        /// owner is Form.ActiveForm, which is null when no form of the application is active.
        /// </summary>
        private static void fillParameters(IImageEditingParameters parameters, WebImageAsset imageAsset)
        {
            if (imageAsset == null) throw new ArgumentNullException("imageAsset");

            parameters.OriginalImageFilePath = imageAsset.GetFilePath(ImageFileVersion.OriginalImage);
            parameters.WorkingCopyImageFilePath = imageAsset.GetFilePath(ImageFileVersion.WorkingCopy);
            parameters.Owner = Form.ActiveForm;
            parameters.UseEmbeddedColorManagement = imageAsset.WebProject.SettingsImages.LoadImagesWithColorProfile;
            parameters.StoreInformations = StoreController.DeserializeFromXml(imageAsset.TransformationsXml);
            parameters.HandleInfoLinkClick = () =>
            {
                MainHost.Instance.ExecuteOnlineCommand("ImageEditing-Form-Help");
            };
        }

        /// <summary>
        /// The original and working copy paths are the same file, and StoreInformations is null, so
        /// the editor starts with no earlier transformations.
        /// </summary>
        private static void fillParameters(IImageEditingParameters parameters, string imageFilePath)
        {
            if (imageFilePath == null) throw new ArgumentNullException("imageFilePath");

            parameters.OriginalImageFilePath = imageFilePath;
            parameters.WorkingCopyImageFilePath = imageFilePath;
            parameters.Owner = Form.ActiveForm;
            // This uses the current project's setting, because a bare path has no asset to take a
            // project from.
            parameters.UseEmbeddedColorManagement = MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile;
            parameters.StoreInformations = null;
            parameters.HandleInfoLinkClick = () =>
            {
                MainHost.Instance.ExecuteOnlineCommand("ImageEditing-Form-Help");
            };
        }

        private static void fillParameters(IImageEditingParameters parameters, ImageAssetEditParameters eps)
        {
            // Defaults without options: resize, rotate and crop are allowed, while filters,
            // frames, crop zoom and non-rectangular crop are not, with no forced crop size and
            // clockwise rotation.
            if (eps == null)
            {
                parameters.AllowFilter = false;
                parameters.AllowFrames = false;
                parameters.AllowResize = true;
                parameters.AllowRotate = true;
                parameters.AllowCrop = true;
                parameters.AllowCropZoom = false;
                parameters.AllowNonRectangularCrop = false;
                parameters.ForceCropZoomSize = Size.Empty;

                parameters.UseEmbeddedColorManagement = MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile;
                parameters.Clockwise = true;
                parameters.HandleInfoLinkClick = () =>
                {
                    MainHost.Instance.ExecuteOnlineCommand("ImageEditing-Form-Help");
                };
            }
            else
            {
                // The supplied options are copied one to one, so every flag that is left unset on
                // the options object comes through as false.
                parameters.AllowFilter = eps.AllowFilter;
                parameters.AllowFrames = eps.AllowFrames;
                parameters.AllowResize = eps.AllowResize;
                parameters.AllowRotate = eps.AllowRotate;
                parameters.AllowCrop = eps.AllowCrop;
                parameters.AllowCropZoom = eps.AllowCropZoom;
                parameters.AllowNonRectangularCrop = eps.AllowNonRectangularCrop;
                parameters.ForceCropZoomSize = eps.ForceCropZoomSize;

                parameters.UseEmbeddedColorManagement = MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile;
                parameters.Clockwise = eps.Clockwise;
                parameters.HandleInfoLinkClick = () =>
                {
                    MainHost.Instance.ExecuteOnlineCommand("ImageEditing-Form-Help");
                };
            }
        }

        #endregion
        #region Ergebnisauswertung

        /// <summary>
        /// Returns false and leaves the asset untouched when the editor was canceled, which shows
        /// up as a null result. Otherwise it returns true after the asset is stored.
        /// </summary>
        private static bool handleResult(IImageEditingResult result, WebImageAsset imageAsset)
        {
            if (result == null) return false;

            // The new transformation state replaces the old one, and the asset is marked Changed
            // so it counts as modified.
            imageAsset.TransformationsXml = StoreController.SerializeToXml(result.StoreInformations);
            imageAsset.CommitState = RuntimeBase.Model.CommitState.Changed;
            // The stored preview pixel size is reset to Size.Empty because the edit may have
            // changed the image's dimensions.
            imageAsset.SetContentCopyImageSizeInPixel(OutputFlavor.Preview, Size.Empty, "Größe des Bildes für Preview wegen https://issues.example/c/card1 zurücksetzen.");

            if (string.IsNullOrEmpty(result.WorkingCopyImageFilePath) == false)
            {
                // The working copy file is swapped only when the extension changes, compared
                // without case. For example, .jpg becoming .png replaces it, while .JPG versus
                // .jpg does not.
                if (ZlpExtensions.EqualsNoCase(ZlpPathHelper.GetExtension(result.WorkingCopyImageFilePath), ZlpPathHelper.GetExtension(imageAsset.GetFilePath(ImageFileVersion.WorkingCopy))) == false)
                {
                    WebImageAssetFileNameController.ReplaceWorkingCopyWithNewFile(imageAsset, result.WorkingCopyImageFilePath, true);
                }
            }
            imageAsset.Store();

            return true;
        }

        #endregion

    }
}
