/*
 * Edits a layout's logo picture. The stored value is either a reference to an image asset or a
 * path relative to the layout's stock-image folder, and getImageFilePath resolves it to a file for
 * the preview. The popup menu lets the user edit the current picture, import a new one, or remove
 * it. Edit and import can rescale the picture to the logo height kept in two layout items,
 * updating the stored width to match the picture's aspect ratio. Each change writes a new
 * stock-image path into ControlValue, raises EditControlValueChanged, and import or removal queue
 * a "show_web_logo" attribute change on the owner to run when OK is pressed.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscControls;
using EltaTor.Common;
using EltaTor.Tools;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomUserControl;
using NorvoFenLicensing;

#endregion

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors
{
    public class SimpleLogoImageEditControl : DevExpressXtraUserControlBase,
        IGetSetValue,
        IModifyAware,
        ISimpleEditControl
    {
        /// <summary>
        /// Holds either an image-asset reference or a stock-image relative path. Null or empty
        /// means no logo.
        /// </summary>
        private string _filePath;
        private bool _isModified;
        private LayoutConfigurationItem _item;
        private ISimpleEditControlOwner _owner;
        /// <summary>
        /// Keys of the layout items that hold the logo's width and height, set by SetItem.
        /// </summary>
        private string _widthUniqueID;
        private string _heightUniqueID;

        private IContainer components;
        private PictureEdit pictureEdit1;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonNoImage;
        private MyPopupMenu imagePopupMenu;
        private BarButtonItem buttonEditImage;
        private BarButtonItem buttonImportImage;

        public SimpleLogoImageEditControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                pictureEdit1.Cursor = Cursors.Hand;
            }
        }

        #region IGetSetValue Members

        /// <summary>
        /// The setter reloads the preview and marks the control as modified on every assignment,
        /// including null. It does not raise EditControlValueChanged; the menu handlers do that
        /// themselves after setting it.
        /// </summary>
        object IGetSetValue.ControlValue
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value as string;
                updateImage();

                _isModified = true;
            }
        }

        #endregion

        #region IModifyAware Members

        bool IModifyAware.IsModified
        {
            get
            {
                return _isModified;
            }
            set
            {
                _isModified = value;
            }
        }

        #endregion

        #region ISimpleEditControl Members

        bool ISimpleEditControl.IsModified
        {
            get
            {
                return ((IModifyAware)this).IsModified;
            }
        }

        void ISimpleEditControl.MarkAsUnmodified()
        {
            ((IModifyAware)this).IsModified = false;
        }

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Must run before any menu action, since those read the layout and the size keys from the
        /// item. When the item has no widthUniqueID or heightUniqueID attribute, the item's
        /// UniqueID plus "-width" or "-height" is used instead; for example "logo" gives
        /// "logo-width".
        /// </summary>
        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            _item = item;
            _widthUniqueID = item.GetAttributeByName("widthUniqueID");
            _heightUniqueID = item.GetAttributeByName("heightUniqueID");

            if (String.IsNullOrEmpty(_widthUniqueID))
            {
                _widthUniqueID = item.UniqueID + "-width";
            }

            if (String.IsNullOrEmpty(_heightUniqueID))
            {
                _heightUniqueID = item.UniqueID + "-height";
            }
        }

        #endregion

        /// <summary>
        /// When no file resolves or the file does not exist, the preview is cleared rather than
        /// left showing the old picture.
        /// </summary>
        private void updateImage()
        {
            var filePath = getImageFilePath();

            if (filePath != null && filePath.Exists)
            {
                pictureEdit1.Image = ImageHelper.LoadImage(filePath.FullName);
            }
            else
            {
                pictureEdit1.Image = null;
            }
        }

        /// <summary>
        /// An image-asset value resolves to the asset's high-resolution PNG thumbnail. Any other
        /// value is looked up as a stock image of the owner's layout. Returns null when neither
        /// lookup finds anything.
        /// </summary>
        private ZlpFileInfo getImageFilePath()
        {
            string uniqueID;
            var type = WebHelper.DetectObjectType(_filePath, out uniqueID);

            if (type == ObjectType.ImageAsset)
            {
                var imageAsset = AppHost.MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(uniqueID);
                if (!EmptyHelper.IsNullOrEmpty(imageAsset))
                {
                    return new ZlpFileInfo(imageAsset.GetFilePath(ImageFileVersion1.PngThumbHiRes));
                }
                return null;
            }
            else
            {
                var layout = _owner.LayoutConfiguration.Layout;
                var stockImage = layout.GetStockImageByRelativeFilePath(_filePath, true);
                if (stockImage != null)
                {
                    return stockImage.FilePath;
                }
                return null;
            }
        }

        private void pictureEdit1_Click(object sender, EventArgs e)
        {
            imagePopupMenu.ShowPopup(MousePosition);
        }

        /// <summary>
        /// Each access creates a new helper controller. The getter reads the value from the
        /// template or the layout and converts it to an int; the setter writes only to the layout.
        /// </summary>
        private int logoWidth
        {
            get
            {
                var helperController =
                    new LayoutItemReadWriterHelperController(
                        AppHost.MainHost.Current,
                        AppHost.MainHost.Current.WebProject,
                        _item.Group.Category.Layout);

                string value = helperController.GetItemFromTemplateOrLayout(_widthUniqueID);
                return ConvertHelper.ToInt32(value);
            }
            set
            {
                var helperController =
                    new LayoutItemReadWriterHelperController(
                        AppHost.MainHost.Current,
                        AppHost.MainHost.Current.WebProject,
                        _item.Group.Category.Layout);

                helperController.SetItemToLayout(_widthUniqueID, value);
            }
        }

        private int logoHeight
        {
            get
            {
                var helperController =
                    new LayoutItemReadWriterHelperController(
                        AppHost.MainHost.Current,
                        AppHost.MainHost.Current.WebProject,
                        _item.Group.Category.Layout);

                string value = helperController.GetItemFromTemplateOrLayout(_heightUniqueID);
                return ConvertHelper.ToInt32(value);
            }
            set
            {
                var helperController =
                    new LayoutItemReadWriterHelperController(
                        AppHost.MainHost.Current,
                        AppHost.MainHost.Current.WebProject,
                        _item.Group.Category.Layout);

                helperController.SetItemToLayout(_heightUniqueID, value);
            }
        }

        /// <summary>
        /// Edits a copy in the temp folder, named with a new GUID and the original extension, so
        /// the source is not touched if editing is cancelled. The temp file is deleted at the end
        /// whether or not the edit succeeded.
        /// </summary>
        private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            var layout = _item.Group.Category.Layout;

            string imagePath = getImageFilePath().FullName;
            string tempPath =
                ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(),
                    Guid.NewGuid() + ZlpPathHelper.GetExtension(imagePath));
            ZlpSafeFileOperations.SafeCopyFile(imagePath, tempPath, true);

            var editParameters =
                new ImageAssetEditParameters
                {
                    AllowFrames = true,
                    AllowResize = true,
                    AllowRotate = false,
                    AllowCrop = true,
                    AllowCropZoom = false,
                    AllowNonRectangularCrop = true
                };
            if (AssetManagementImagesUIEditingController.EditImage(ref tempPath, editParameters))
            {
                _isModified = true;
                using (Image newImage = ImageHelper.LoadImage(tempPath))
                {
                    int newWidth = logoWidth;
                    int newHeight = logoHeight;
                    // Only when both stored sizes are positive is the picture rescaled: the height
                    // is kept and the width follows the aspect ratio. For example, a 400×200
                    // picture with a stored height of 50 gives a width of 100. The new width is
                    // written back to the layout.
                    if (newWidth > 0 && newHeight > 0)
                    {
                        var oldRes = (SizeF) newImage.Size;
                        float ration = oldRes.Width/oldRes.Height;

                        newWidth = (int) (newHeight*ration);
                        using (Image newImage2 = ImageScaler.ReduceSizeProportionally(newImage, newWidth, newHeight))
                        {
                            ImageHelper.SaveImage(newImage2, tempPath);
                        }

                        logoWidth = newWidth;
                        logoHeight = newHeight;
                    }

                    // A picture of the image manager stays for its other users.
                    if (WebHelper.DetectObjectType(_filePath, out _) != ObjectType.ImageAsset)
                    {
                        ZlpSafeFileOperations.SafeDeleteFile(imagePath);
                    }
                    // The result is copied into the stock-image folder under the GUID temp name,
                    // so it never overwrites the file that was just deleted.
                    imagePath =
                        ZlpPathHelper.Combine(layout.StockImagesFolderPath.FullName,
                            ZlpPathHelper.GetFileNameFromFilePath(tempPath));
                    ZlpSafeFileOperations.SafeCopyFile(tempPath, imagePath, true);

                    ((IGetSetValue) this).ControlValue =
                        new LayoutStockImage(new ZlpFileInfo(imagePath)).RelativeFilePath;

                    var handler1 = EditControlValueChanged;
                    if (handler1 != null)
                    {
                        handler1(this, new EditControlValueChangedEventArgs());
                    }
                }
            }

            ZlpSafeFileOperations.SafeDeleteFile(tempPath);
        }

        /// <summary>
        /// Returns true only when the user confirmed a selection and the picture was fetched.
        /// </summary>
        private bool checkSetSelectNewImage()
        {
            using (var dlg = new GenericImageSelectionForm())
            {
                var param =
                    LogoCopyAndSelectionHelper.InitOpenFileDialog(
                        new GenericImageSelectionParameters
                            {
                                FirstTab = GenericImageSelectionTab.Computer,
                                VisibleTabs = GenericImageSelectionTab.All,
                                MultiSelect = false
                            }
                        );

                dlg.Initialize(param);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    doFetchImage(dlg.GetResult().Result);

                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// For an image asset, imageFile stays null, so nothing is deleted. Without positive stored
        /// sizes, the selected file is copied unchanged into the stock-image folder under its own
        /// name. Otherwise it is scaled to the stored height with the width from its aspect ratio;
        /// for example, a 300×100 picture at height 40 becomes 120×40. Both sizes are written back
        /// before saving.
        /// </summary>
        private void doFetchImage(GenericImageSelectionResultItem resultItem)
        {
            var layout = _item.Group.Category.Layout;

            // A picture of the image manager stays for its other users.
            var imageFile = WebHelper.DetectObjectType(_filePath, out _) == ObjectType.ImageAsset ? null : getImageFilePath();
            string imagePath = imageFile == null ? null : imageFile.FullName;
            int newWidth = logoWidth;
            int newHeight = logoHeight;
            if (newWidth <= 0 || newHeight <= 0)
            {
                ZlpSafeFileOperations.SafeDeleteFile(imagePath);
                imagePath =
                    ZlpPathHelper.Combine(layout.StockImagesFolderPath.FullName,
                        ZlpPathHelper.GetFileNameFromFilePath(resultItem.SelectedFilePath));
                ZlpSafeFileOperations.SafeCopyFile(resultItem.SelectedFilePath, imagePath, true);

                ((IGetSetValue) this).ControlValue = new LayoutStockImage(new ZlpFileInfo(imagePath)).RelativeFilePath;

                var handler1 = EditControlValueChanged;
                if (handler1 != null)
                {
                    handler1(this, new EditControlValueChangedEventArgs());
                }
            }
            else
            {
                using (Image newImage = ImageHelper.LoadImage(resultItem.SelectedFilePath))
                {
                    var oldRes = (SizeF) newImage.Size;
                    float ration = oldRes.Width/oldRes.Height;

                    newWidth = (int) (newHeight*ration);

                    logoWidth = newWidth;
                    logoHeight = newHeight;

                    using (Image newImage2 = ImageScaler.ReduceSizeProportionally(newImage, newWidth, newHeight))
                    {
                        // The old stock file is deleted before the new one is saved. If both have
                        // the same name, the save then writes the new picture in its place.
                        ZlpSafeFileOperations.SafeDeleteFile(imagePath);
                        imagePath =
                            ZlpPathHelper.Combine(layout.StockImagesFolderPath.FullName,
                                ZlpPathHelper.GetFileNameFromFilePath(resultItem.SelectedFilePath));
                        ImageHelper.SaveImage(newImage2, imagePath);

                        ((IGetSetValue) this).ControlValue =
                            new LayoutStockImage(new ZlpFileInfo(imagePath)).RelativeFilePath;

                        var handler1 = EditControlValueChanged;
                        if (handler1 != null)
                        {
                            handler1(this, new EditControlValueChangedEventArgs());
                        }
                    }
                }

                updateImage();
            }
        }

        /// <summary>
        /// Queues turning the web logo on, so the global attribute changes only when the owner's OK
        /// runs, after a picture was actually chosen.
        /// </summary>
        private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (checkSetSelectNewImage())
            {
                _isModified = true;

                _owner.AddWebProjectActionToDoOnOK(
                    delegate(WebProject webProject)
                        {
                            webProject.AttributeManager.SetGlobalAttribute("show_web_logo", bool.TrueString, null);
                        });
            }
        }

        /// <summary>
        /// All stock images of the layout are reset, the last import folder points at the
        /// stock-image folder, the value is cleared, and hiding the web logo is queued for OK.
        /// </summary>
        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            var layout = _item.Group.Category.Layout;
            layout.ResetStockImages();

            LogoCopyAndSelectionHelper.LastImportSourceFolderPath = layout.StockImagesFolderPath;
            ((IGetSetValue) this).ControlValue = null;

            var handler1 = EditControlValueChanged;
            if (handler1 != null)
            {
                handler1(this, new EditControlValueChangedEventArgs());
            }

            _owner.AddWebProjectActionToDoOnOK(
                delegate(WebProject webProject)
                    {
                        webProject.AttributeManager.SetGlobalAttribute("show_web_logo", bool.FalseString, null);
                    });
        }

        /// <summary>
        /// "No image" is shown only while a value is set. "Edit image" is enabled only when that
        /// value also resolves to a file, since the edit handler copies that file.
        /// </summary>
        private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool hasImageThenTrue = !string.IsNullOrEmpty(((IGetSetValue) this).ControlValue as string);

            buttonNoImage.Visibility = hasImageThenTrue ? BarItemVisibility.Always : BarItemVisibility.Never;
            buttonEditImage.Enabled = hasImageThenTrue && getImageFilePath() != null;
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
        /// The popup lists edit, import and then no-image, with a group separator before no-image.
        /// Clicking the picture shows the same menu at the mouse position.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(SimpleLogoImageEditControl));
            pictureEdit1 = new PictureEdit();
            barManager = new MyBarManager(components);
            imagePopupMenu = new MyPopupMenu(components);
            buttonEditImage = new BarButtonItem();
            buttonImportImage = new BarButtonItem();
            buttonNoImage = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ((ISupportInitialize)pictureEdit1.Properties).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)imagePopupMenu).BeginInit();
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
            pictureEdit1.Properties.SizeMode = PictureSizeMode.Squeeze;
            pictureEdit1.Click += pictureEdit1_Click;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { buttonNoImage, buttonEditImage, buttonImportImage });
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
            ((ISupportInitialize)pictureEdit1.Properties).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)imagePopupMenu).EndInit();
            ResumeLayout(false);
        }
    }
}
