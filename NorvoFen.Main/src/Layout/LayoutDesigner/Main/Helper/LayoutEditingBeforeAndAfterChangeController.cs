/*
 * Carries the logo over when the layout is switched. NotifyBefore reads the old layout's logo
 * width, height and image, NotifyAfter records the new layout and variant, and Apply writes the
 * saved values into the new layout and removes the temporary image copy. The calls must come in
 * that order, because Apply reads the fields the other two set. NotifyBefore and NotifyAfter each
 * throw on a second call on the same instance. All three do nothing when the app setting
 * "layoutEditingBeforeAndAfterChangeController.Enable" converts to false; true is passed as the
 * fallback value.
 */
using System;
using System.Configuration;
using ZetaLongPaths;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Helper
{
    using Layout = global::NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout;

    /// <summary>
    /// Helps in switching layouts.
    /// </summary>
    internal sealed class LayoutEditingBeforeAndAfterChangeController
    {
        private readonly LayoutDesignerEditorController _editorController;
        private readonly WebProject _webProject;

        public LayoutEditingBeforeAndAfterChangeController(LayoutDesignerEditorController editorController, WebProject webProject)
        {
            this._editorController = editorController;
            this._webProject = webProject;
        }

        /// <summary>
        /// Path of the temporary copy of the old logo image, or null when the old layout had a logo
        /// item but no existing image file.
        /// </summary>
        private string _beforeLogoFilePath;

        private int _beforeLogoHeight;
        private int _beforeLogoWidth;
        private string _beforeLogoFileName;
        private const string LogoUniqueID = "logo";

        #region Logo

        /// <summary>
        /// True once NotifyBefore has found a logo item with both width and height IDs; while it is
        /// false, doApplyLogo leaves the new layout's logo untouched.
        /// </summary>
        private bool _logoExists;
        private static bool enabled
        {
            get { return (ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["layoutEditingBeforeAndAfterChangeController.Enable"], true)); }
        }
        public void NotifyBefore(Layout layout, LayoutVariant variant)
        {
            if (enabled == false)
            {
                return;
            }
            if (_everBefore)
            {
                throw new Exception("Only call once.");
            }
            _everBefore = true;
            doBeforeLogo(layout, variant);
            doBeforeHeader(layout, variant);
        }

        private void doBeforeHeader(Layout layout, LayoutVariant variant)
        {
        }

        /// <summary>
        /// Reset first, so that a layout without a usable logo item leaves Apply's logo step
        /// inactive.
        /// </summary>
        private void doBeforeLogo(Layout layout, LayoutVariant variant)
        {
            _logoExists = false;
            LayoutConfigurationItem logoItem = layout.DetectLogoItem(LogoUniqueID, false);
            if (logoItem == null)
            {
                return;
            }
            string widthUniqueID = logoItem.GetAdditionalPropertyByName("widthUniqueID");
            string heightUniqueID = logoItem.GetAdditionalPropertyByName("heightUniqueID");
            if (string.IsNullOrEmpty(widthUniqueID) ||
                string.IsNullOrEmpty(heightUniqueID))
            {
                return;
            }
            LayoutItemReadWriterHelperController layoutItemReadWriterHelperController = new LayoutItemReadWriterHelperController(layout, variant);
            // Width and height are read through the template-or-layout lookup and converted to
            // int. doApplyLogo writes them back only when they are greater than zero.
            _beforeLogoWidth = ConvertHelper.ToInt32(layoutItemReadWriterHelperController.GetItemFromTemplateOrLayout(widthUniqueID));
            _beforeLogoHeight = ConvertHelper.ToInt32(layoutItemReadWriterHelperController.GetItemFromTemplateOrLayout(heightUniqueID));
            string s = LogoUniqueID;
            // The image is looked up by its relative path in the layout's stock images first, and
            // in the variant's only when the layout has no match.
            LayoutStockImage stockImage = layout.GetStockImageByRelativeFilePath(ConvertHelper.ToString(layoutItemReadWriterHelperController.GetItemFromTemplateOrLayout(s))) ??
                                          variant.GetStockImageByRelativeFilePath(ConvertHelper.ToString(layoutItemReadWriterHelperController.GetItemFromTemplateOrLayout(s)));
            string stockImageFilePath = (stockImage == null) ? null : stockImage.FilePath.FullName;
            if (ZlpSafeFileOperations.SafeFileExists(stockImageFilePath))
            {
                // The copy takes a new GUID as its name and keeps the extension, so logo.png
                // becomes <temp>/<guid>.png. _beforeLogoFileName keeps "logo.png" for the copy
                // into the new variant.
                _beforeLogoFilePath = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), Guid.NewGuid() + ZlpPathHelper.GetExtension(stockImageFilePath));
                ZlpSafeFileOperations.SafeCopyFile(stockImageFilePath, _beforeLogoFilePath, true);
                _beforeLogoFileName = ZlpPathHelper.GetFileNameFromFilePath(stockImageFilePath);
                _logoExists = true;
            }
            else
            {
                // A logo item without an image file still sets _logoExists, so Apply clears the
                // logo in the new layout and sets show_web_logo to false.
                _beforeLogoFilePath = null;
                _logoExists = true;
            }
        }

        #endregion

        #region In Between

        private Layout _newLayout;
        private LayoutVariant _newVariant;
        private bool _everAfter;
        private bool _everBefore;

        public void NotifyAfter(Layout layout, LayoutVariant variant)
        {
            if (enabled == false)
            {
                return;
            }
            if (_everAfter)
            {
                throw new Exception("Only call once.");
            }
            _everAfter = true;
            this._newLayout = layout;
            this._newVariant = variant;
        }

        /// <summary>
        /// NotifyAfter must already have set _newLayout and _newVariant. Apply has no once-only
        /// guard. cleanupTempFiles runs last because doApplyLogo copies from the temporary file
        /// that it deletes.
        /// </summary>
        public void Apply()
        {
            if (enabled == false)
            {
                return;
            }
            doApplyLogo();
            doApplyHeader();
            cleanupTempFiles();
        }

        private void cleanupTempFiles()
        {
            ZlpSafeFileOperations.SafeDeleteFile(this._beforeLogoFilePath);
        }

        #endregion

        #region After

        private void doApplyHeader()
        {
        }

        private void doApplyLogo()
        {
            LayoutConfigurationItem logoItem = _newLayout.DetectLogoItem(LogoUniqueID, false);
            if (logoItem == null)
            {
                return;
            }
            string widthUniqueID = logoItem.GetAdditionalPropertyByName("widthUniqueID");
            string heightUniqueID = logoItem.GetAdditionalPropertyByName("heightUniqueID");
            if (string.IsNullOrEmpty(widthUniqueID) ||
                string.IsNullOrEmpty(heightUniqueID))
            {
                return;
            }
            // The checks above run against the new layout, so the logo is carried over only when
            // both the old and the new layout have a logo item with width and height IDs.
            if (!(this._logoExists))
            {
                return;
            }
            LayoutItemReadWriterHelperController layoutItemReadWriterHelperController = new LayoutItemReadWriterHelperController(_newLayout, _newVariant);
            if (_beforeLogoWidth > 0)
            {
                layoutItemReadWriterHelperController.SetItemToLayout(widthUniqueID, _beforeLogoWidth, false);
            }
            if (_beforeLogoHeight > 0)
            {
                layoutItemReadWriterHelperController.SetItemToLayout(heightUniqueID, _beforeLogoHeight, false);
            }
            if (ZlpSafeFileOperations.SafeFileExists(_beforeLogoFilePath))
            {
                // The old image is copied into the new variant's assets folder under its old file
                // name, and the logo item is then pointed at that file's relative path.
                string fp = ZlpPathHelper.Combine(_newVariant.AssetsFolderPath.FullName, _beforeLogoFileName);
                ZlpSafeFileOperations.SafeCopyFile(_beforeLogoFilePath, fp, true);
                LayoutStockImage newlyCreatedLogoStockImage = new LayoutStockImage(new ZlpFileInfo(fp));

                layoutItemReadWriterHelperController.SetItemToLayout(LogoUniqueID, newlyCreatedLogoStockImage.RelativeFilePath, true);
                _webProject.AttributeManager.SetGlobalAttribute("show_web_logo", "true", null);
            }
            else
            {
                layoutItemReadWriterHelperController.SetItemToLayout(LogoUniqueID, null, true);
                _webProject.AttributeManager.SetGlobalAttribute("show_web_logo", "false", null);
            }
            // Flags the editor's modification controller after each logo change made here.
            _editorController.ModificationController.MarkAsModifiedPostponedForOK();
        }

        #endregion
    }
}
