/*
 * Edits one logo setting of a layout in the simple layout editor. A picture box shows the image
 * named by a stored string, and its popup menu lets the user pick a new image, edit the current
 * one, or clear it. The string is either an image asset guid, resolved through the project's asset
 * manager, or a relative stock-image path, looked up in the variant first and the layout second.
 * New or edited images are copied into the variant's assets folder. When both stored logo
 * dimensions are positive, the image is fitted to the stored height and its width follows the
 * image's aspect ratio. SetOwner must run before any value is set, because setting a value marks
 * the owner modified and later steps read the owner's variant and configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EltaTor.Common;
using EltaTor.Tools;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.Main.App;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using EltaTor.Tools.Imaging;
using DevExpressXtraUserControlBase = NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors
{
    public class SimpleLogoImageEditControl : DevExpressXtraUserControlBase, IGetSetValue, ISimpleEditControl
    {
        /// <summary>
        /// Layout whose items hold the logo size; logoWidth and logoHeight read and write it.
        /// </summary>
        private readonly RuntimeBusinessLogic.Layouts.Core.Layout _layout;
        /// <summary>
        /// Referenced variant, read through Value at every use; the lookups below allow it to hold
        /// no variant.
        /// </summary>
        private readonly Ref<LayoutVariant> _variant;
        /// <summary>
        /// Either a relative stock-image path or a string that WebHelper.DetectObjectType
        /// classifies as an image asset guid; null or empty means no image.
        /// </summary>
        private string _relativeFilePath;
        private LayoutConfigurationItem _item;
        private ISimpleEditControlOwner _owner;
        /// <summary>
        /// Unique IDs of the layout items holding the logo's width and height; SetItem chooses
        /// them.
        /// </summary>
        private string _widthUniqueID;
        private string _heightUniqueID;
        /// <summary>
        /// Taken from the item's allowSvg additional property and passed on to the image selection
        /// dialog.
        /// </summary>
        private bool _allowSvg;

        private System.ComponentModel.IContainer components;
        private PictureEdit pictureEdit1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonNoImage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu imagePopupMenu;
        private BarButtonItem buttonEditImage;
        private BarButtonItem buttonImportImage;

        public SimpleLogoImageEditControl(RuntimeBusinessLogic.Layouts.Core.Layout layout, Ref<LayoutVariant> variant)
        {
            _layout = layout;
            _variant = variant;
            InitializeComponent();

            // Set only at run time; a click on the picture opens the image menu.
            if (!DesignMode)
            {
                pictureEdit1.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Getting returns the stored string unchanged. Setting also reloads the preview and marks
        /// the owner modified, which is why SimpleEditor.fillAllControls restores the unmodified
        /// flag after filling.
        /// </summary>
        object IGetSetValue.ControlValue
        {
            get => _relativeFilePath;
            set
            {
                _relativeFilePath = value as string;
                updateImage();

                _owner.ModificationController.MarkAsModified();
            }
        }

        /// <summary>
        /// Raised after the user changes the image; SimpleEditor restarts its 500 ms store timer on
        /// it.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Reads the item's additional properties. The width and height IDs fall back to the item's
        /// own ID plus a suffix, so an item with UniqueID logo and no widthUniqueID property uses
        /// logo-width.
        /// </summary>
        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            _item = item;

            _widthUniqueID = item.GetAdditionalPropertyByName("widthUniqueID");
            _heightUniqueID = item.GetAdditionalPropertyByName("heightUniqueID");
            _allowSvg = ConvertHelper.ToBoolean(item.GetAdditionalPropertyByName("allowSvg"));

            if (string.IsNullOrEmpty(_widthUniqueID))
            {
                _widthUniqueID = item.UniqueID + "-width";
            }

            if (string.IsNullOrEmpty(_heightUniqueID))
            {
                _heightUniqueID = item.UniqueID + "-height";
            }
        }

        /// <summary>
        /// Loads the resolved file into the preview, or clears the preview when the value resolves
        /// to nothing or the file does not exist.
        /// </summary>
        private void updateImage()
        {
            ZlpFileInfo filePath = getImageFilePath();
            if (filePath != null && filePath.Exists)
            {
                pictureEdit1.Image = ImageHelper.LoadImage(filePath);
            }
            else
            {
                pictureEdit1.Image = null;
            }
        }

        /// <summary>
        /// An image asset guid gives the asset's original file, or null when the asset manager has
        /// no such asset. Anything else is looked up as a stock image, first in the variant and
        /// then in the layout of the owner's configuration, and gives null when neither has it.
        /// </summary>
        private ZlpFileInfo getImageFilePath()
        {
            ObjectType type = WebHelper.DetectObjectType(_relativeFilePath, out string guid);

            if (type == ObjectType.ImageAssetGuid)
            {
                var imageAsset = AppHost.MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(guid);
                if (!EmptyHelper.IsNullOrEmpty(imageAsset))
                {
                    return new ZlpFileInfo(imageAsset.GetFilePath(RuntimeBusinessLogic.Webbing.Assets.Images.ImageFileVersion.Original));
                }
                else
                {
                    return null;
                }
            }
            else
            {
                LayoutStockImage item = _variant?.Value?.GetStockImageByRelativeFilePath(_relativeFilePath);
                if (item == null)
                {
                    RuntimeBusinessLogic.Layouts.Core.Layout layout = _owner.LayoutConfiguration.Layout;
                    item = layout.GetStockImageByRelativeFilePath(_relativeFilePath);
                    return item?.FilePath;
                }
                else
                {
                    return item.FilePath;
                }
            }
        }

        /// <summary>
        /// Shows the same popup menu that is attached as the picture's context menu, at the mouse
        /// position.
        /// </summary>
        private void pictureEdit1_Click(object sender, EventArgs e)
        {
            imagePopupMenu.ShowPopup(MousePosition);
        }

        /// <summary>
        /// Each access builds a new LayoutItemReadWriterHelperController over the layout and the
        /// current variant, then reads or writes the item named by the width ID.
        /// ConvertHelper.ToInt32 turns the stored value into the integer the scaling code compares
        /// against zero.
        /// </summary>
        private int logoWidth
        {
            get => ConvertHelper.ToInt32(new LayoutItemReadWriterHelperController(_layout, _variant.Value, LogFileManager.ProfilerInfos).GetItemFromLayout(_widthUniqueID));
            set => new LayoutItemReadWriterHelperController(_layout, _variant.Value, LogFileManager.ProfilerInfos).SetItemToLayout(_widthUniqueID, value, false);
        }

        /// <summary>
        /// Works like logoWidth, but for the height ID.
        /// </summary>
        private int logoHeight
        {
            get => ConvertHelper.ToInt32(new LayoutItemReadWriterHelperController(_layout, _variant.Value, LogFileManager.ProfilerInfos).GetItemFromLayout(_heightUniqueID));
            set => new LayoutItemReadWriterHelperController(_layout, _variant.Value, LogFileManager.ProfilerInfos).SetItemToLayout(_heightUniqueID, value, false);
        }

        /// <summary>
        /// SVG files are rejected with an exception before anything is copied. The image is edited
        /// on a temporary copy named ZP-Temp- plus a new GUID and the original extension, and that
        /// copy is deleted after either outcome of the edit dialog.
        /// </summary>
        private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SvgHelper.IsSvgImage(getImageFilePath()))
            {
                throw new ZpMainException("SVG-Bilder können nicht bearbeitet werden.");
            }

            // Ensures an editable, selected variant working copy exists before any file is
            // touched, since its assets folder receives the result.
            _owner.EnsureEditableVariantWorkingCopyAndSelected();

            string imageFilePath = getImageFilePath().FullName;
            string tempFilePath = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), "ZP-Temp-" + Guid.NewGuid() + ZlpPathHelper.GetExtension(imageFilePath));
            ZlpSafeFileOperations.SafeCopyFile(imageFilePath, tempFilePath, true);

            // Nothing is marked modified or replaced unless the editor reports a confirmed edit.
            // tempFilePath is passed by ref and may come back changed.
            if (AssetManagementImagesUIEditingController.EditImage(ref tempFilePath, GetImageAssetEditParameters()))
            {
                _owner.ModificationController.MarkAsModified();
                using (Image image = ImageHelper.LoadImage(tempFilePath))
                {
                    int width = logoWidth;
                    int height = logoHeight;

                    // Scaling applies only when both stored dimensions are positive; otherwise the
                    // edited image is used at its own size.
                    if (width > 0 && height > 0)
                    {
                        var originalSize = image.Size;
                        // Keeps the stored height and derives the width from the aspect ratio. An
                        // edited 400 by 200 image with stored height 50 gives scaleX 2.0 and width
                        // 100, and both values are written back.
                        float scaleX = originalSize.Width / (float)originalSize.Height;
                        width = (int)(height * scaleX);

                        // The target box is the stored height with the derived width, and the
                        // result overwrites the temporary file before that file is copied.
                        using (Image newImage = ImageScaler.ReduceSizeProportionally(image, width, height))
                        {
                            ImageHelper.SaveImage(newImage, tempFilePath, 0L);
                        }

                        logoWidth = width;
                        logoHeight = height;
                    }

                    // Only the variant's own picture is replaced; one of the image manager or of the layout stays for its other users.
                    if (_variant.Value?.GetStockImageByRelativeFilePath(_relativeFilePath) != null)
                    {
                        ZlpSafeFileOperations.SafeDeleteFile(imageFilePath);
                    }
                    // The result is stored in the variant's assets folder under the temporary
                    // file's ZP-Temp- name.
                    imageFilePath = ZlpPathHelper.Combine(_owner.Variant.Value.AssetsFolderPath.FullName, ZlpPathHelper.GetFileNameFromFilePath(tempFilePath));
                    ZlpSafeFileOperations.SafeCopyFile(tempFilePath, imageFilePath, true);

                    ((IGetSetValue)this).ControlValue = new LayoutStockImage(new ZlpFileInfo(imageFilePath)).RelativeFilePath;
                    // Raised after the new relative path has been set, so the owner's store timer
                    // picks up the new value.
                    EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
                }
            }

            // Runs after both outcomes of the edit dialog.
            ZlpSafeFileOperations.SafeDeleteFile(tempFilePath);
        }

        /// <summary>
        /// Image editor options: frames and non-rectangular crops are allowed, while resize,
        /// rotate, crop and crop zoom are disabled.
        /// </summary>
        internal static ImageAssetEditParameters GetImageAssetEditParameters()
        {
            return new ImageAssetEditParameters
            {
                AllowFrames = true,
                AllowResize = false,
                AllowRotate = false,
                AllowCrop = false,
                AllowCropZoom = false,
                AllowNonRectangularCrop = true,
            };
        }

        /// <summary>
        /// Opens the selection dialog on the computer tab, with single selection, no import as new
        /// assets, and SVG allowed as the item says. Returns true only when the user confirmed and
        /// the chosen image was stored.
        /// </summary>
        private bool checkSetSelectNewImage()
        {
            _owner.EnsureEditableVariantWorkingCopyAndSelected();

            using (var form = new Assets.Images.GenericSelection.GenericImageSelectionForm())
            {
                form.Initialize(LogoCopyAndSelectionHelper.InitOpenFileDialog(new Assets.Images.GenericSelection.GenericImageSelectionParameters
                {
                    FirstTab = Assets.Images.GenericSelection.GenericImageSelectionTab.Computer,
                    VisibleTabs = Assets.Images.GenericSelection.GenericImageSelectionTab.All,
                    MultiSelect = false,
                    AutoImportAsNewAssets = false,
                    AllowSvg = _allowSvg,
                }));

                if (form.ShowDialog(AppHost.MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                {
                    doFetchImage(form.GetResult().Result);

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Stores the chosen image in the variant's assets folder under its own file name. When
        /// either stored dimension is not positive, the file is copied unchanged. Otherwise an SVG
        /// keeps the stored height and takes a width from its declared size, and a raster image is
        /// rescaled.
        /// </summary>
        private void doFetchImage(Assets.Images.GenericSelection.GenericImageSelectionResultItem resultItem)
        {
            // Only the variant's own picture is replaced; one of the image manager or of the layout stays for its other users.
            ZlpFileInfo imageFilePath = _variant.Value?.GetStockImageByRelativeFilePath(_relativeFilePath)?.FilePath;
            string filePath = imageFilePath?.FullName;

            int width = logoWidth;
            int height = logoHeight;

            // Without usable stored dimensions, the previous variant image is deleted and the
            // selection is copied as it is.
            if (width <= 0 || height <= 0)
            {
                ZlpSafeFileOperations.SafeDeleteFile(filePath);
                filePath = ZlpPathHelper.Combine(_owner.Variant.Value.AssetsFolderPath.FullName, resultItem.SelectedFilePath.Name);
                ZlpSafeFileOperations.SafeCopyFile(resultItem.SelectedFilePath, filePath, true);

                ((IGetSetValue)this).ControlValue = new LayoutStockImage(new ZlpFileInfo(filePath)).RelativeFilePath;
                EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
            }
            else
            {
                if (resultItem.IsSvg())
                {
                    var size = SvgHelper.GetSvgDimensions(resultItem.SelectedFilePath);

                    // An SVG without readable dimensions leaves the stored size alone, except that
                    // a dimension that is not positive becomes 100.
                    if (size.Width <= 0 || size.Height <= 0)
                    {
                        if (logoWidth <= 0)
                        {
                            logoWidth = 100;
                        }

                        if (logoHeight <= 0)
                        {
                            logoHeight = 100;
                        }
                    }
                    else
                    {
                        var originalSize = size;
                        // An SVG declared 300 by 100 with stored height 40 gives width 120.
                        float scaleX = originalSize.Width / (float)originalSize.Height;
                        width = (int)(height * scaleX);

                        logoWidth = width;
                        logoHeight = height;
                    }

                    // The SVG file itself is copied unchanged; only the stored size follows its
                    // aspect ratio.
                    var newFilePath = _owner.Variant.Value.AssetsFolderPath.CombineFile(resultItem.SelectedFilePath.Name);
                    newFilePath.Directory.CheckCreate();
                    filePath = newFilePath.FullName;
                    resultItem.SelectedFilePath.CopyTo(filePath, true);

                    ((IGetSetValue)this).ControlValue = new LayoutStockImage(new ZlpFileInfo(filePath)).RelativeFilePath;
                    EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
                }
                else
                {
                    using (Image image = ImageHelper.LoadImage(resultItem.SelectedFilePath))
                    {
                        var originalSize = image.Size;
                        float scaleX = originalSize.Width / (float)originalSize.Height;

                        // Raster images are never enlarged in height. A 300 by 60 image with
                        // stored height 80 caps the height at 60, and scaleX 5.0 then gives width
                        // 300.
                        if (height > originalSize.Height)
                        {
                            height = originalSize.Height;
                        }

                        width = (int)(height * scaleX);

                        logoWidth = width;
                        logoHeight = height;

                        using (Image newImage = ImageScaler.ReduceSizeProportionally(image, width, height))
                        {
                            // The old variant image is deleted before the scaled image is saved
                            // under the selected file's name, and the folder is created if needed.
                            ZlpSafeFileOperations.SafeDeleteFile(filePath);
                            var newFilePath = _owner.Variant.Value.AssetsFolderPath.CombineFile(resultItem.SelectedFilePath.Name);
                            newFilePath.Directory.CheckCreate();
                            filePath = newFilePath.FullName;
                            ImageHelper.SaveImage(newImage, filePath, 0L);

                            ((IGetSetValue)this).ControlValue = new LayoutStockImage(new ZlpFileInfo(filePath)).RelativeFilePath;
                            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
                        }
                    }
                }

                updateImage();
            }
        }

        /// <summary>
        /// Marks the owner modified only when a new image was chosen and stored.
        /// </summary>
        private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (checkSetSelectNewImage())
            {
                _owner.ModificationController.MarkAsModified();
            }
        }

        /// <summary>
        /// Clears the value, and the variant's assets folder becomes LogoCopyAndSelectionHelper's
        /// last import folder.
        /// </summary>
        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            _owner.EnsureEditableVariantWorkingCopyAndSelected();

            LogoCopyAndSelectionHelper.LastImportSourceFolderPath = _owner.Variant.Value.AssetsFolderPath;

            ((IGetSetValue)this).ControlValue = null;
            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }

        /// <summary>
        /// Prepares the menu each time it opens. buttonNoImage shows only when a value is set,
        /// buttonEditImage is enabled only when the value resolves to a file, and buttonEditImage
        /// is hidden for SVG values.
        /// </summary>
        private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var v = ((IGetSetValue)this).ControlValue as string;
            bool assigned = !String.IsNullOrEmpty(v);

            buttonNoImage.Visibility = assigned ? BarItemVisibility.Always : BarItemVisibility.Never;
            buttonEditImage.Enabled = assigned && getImageFilePath() != null;
            buttonEditImage.SetVisible(buttonEditImage.Enabled && !SvgHelper.IsSvgImage(v));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The popup menu is both the picture's context menu and the menu shown on click; its
        /// BeforePopup handler decides which items are available.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleLogoImageEditControl));
            pictureEdit1 = new PictureEdit();
            barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(components);
            imagePopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(components);
            buttonEditImage = new BarButtonItem();
            buttonImportImage = new BarButtonItem();
            buttonNoImage = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imagePopupMenu).BeginInit();
            SuspendLayout();
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(pictureEdit1, "pictureEdit1");
            pictureEdit1.MenuManager = barManager;
            pictureEdit1.Name = "pictureEdit1";
            barManager.SetPopupContextMenu(pictureEdit1, imagePopupMenu);
            pictureEdit1.Properties.NullText = resources.GetString("pictureEdit1.Properties.NullText");
            pictureEdit1.Properties.ShowMenu = false;
            pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            pictureEdit1.Click += pictureEdit1_Click;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[]
            {
                buttonNoImage,
                buttonEditImage,
                buttonImportImage
            });
            barManager.MaxItemId = 4;
            // 
            // imagePopupMenu
            // 
            imagePopupMenu.LinksPersistInfo.AddRange(new[]
            {
                new LinkPersistInfo(buttonEditImage),
                new LinkPersistInfo(buttonImportImage),
                new LinkPersistInfo(buttonNoImage, true)
            });
            imagePopupMenu.Manager = barManager;
            imagePopupMenu.Name = "imagePopupMenu";
            imagePopupMenu.BeforePopup += popupMenu_BeforePopup;
            // 
            // buttonEditImage
            // 
            resources.ApplyResources(buttonEditImage, "buttonEditImage");
            buttonEditImage.Id = 2;
            buttonEditImage.Name = "buttonEditImage";
            buttonEditImage.ItemClick += buttonEditImage_ItemClick;
            // 
            // buttonImportImage
            // 
            resources.ApplyResources(buttonImportImage, "buttonImportImage");
            buttonImportImage.Id = 3;
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.ItemClick += buttonImportImage_ItemClick;
            // 
            // buttonNoImage
            // 
            resources.ApplyResources(buttonNoImage, "buttonNoImage");
            buttonNoImage.Id = 1;
            buttonNoImage.Name = "buttonNoImage";
            buttonNoImage.ItemClick += buttonNoImage_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            // 
            // SimpleLogoImageEditControl
            // 
            Appearance.Font = (Font)resources.GetObject("SimpleLogoImageEditControl.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(pictureEdit1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Cursor = Cursors.Hand;
            Name = "SimpleLogoImageEditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)imagePopupMenu).EndInit();
            ResumeLayout(false);
        }
    }
}
