/*
 * Shows a shop category's image as a clickable preview and lets the user pick a new image, edit
 * it, clear it or open it in the image management dialog from a popup menu. Initialize only stores
 * the model; the preview is rendered from the model's ImageOid, looked up in the project's asset
 * manager, when FillItemToControls runs or the picture box changes size. Each render builds a
 * bordered normal image and a hover variant, and the mouse enter and leave handlers swap between
 * them. Menu actions write ImageOid straight into the model and re-render, and the menu handlers
 * read _model without a null check, so Initialize must run before the menu is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.Shop.Categories
{
    // ReSharper disable InconsistentNaming
    // ReSharper disable UnusedMemberHierarchy.Global
    public partial class ShopCategoryImageEditControl : DevExpressXtraUserControlBase
        // ReSharper restore UnusedMemberHierarchy.Global
        // ReSharper restore InconsistentNaming
    {
        // INIT
        private ShopCategoryModel _model;
        /// <summary>
        /// Preview shown while the mouse is outside; owned by this control and disposed before each
        /// replacement.
        /// </summary>
        private Image _normalImage;
        /// <summary>
        /// Copy of _normalImage with the click-to-change overlay, rebuilt on every render.
        /// </summary>
        private Image _hoverImage;

        // CONSTRUCTOR
        public ShopCategoryImageEditControl()
        {
            InitializeComponent();

            // Normal mode draws the image unscaled, so the preview has to be built at the box's
            // exact size, which doUpdateImagePreview does.
            if (!DesignModeHelper.IsDesignMode)
            {
                // ReSharper disable VirtualMemberCallInConstructor
                pictureBox.SizeMode = PictureBoxSizeMode.Normal;  // hier, damit sichergestellt ist, das custom image aktualisiert wird
                // ReSharper restore VirtualMemberCallInConstructor
            }
        }

        /// <summary>
        /// No render happens here; the preview appears on the next FillItemToControls or size
        /// change.
        /// </summary>
        public void Initialize(ShopCategoryModel model)
        {
            _model = model;
        }

        // #################### INTERFACE METHODS #####################

        public bool CanStore
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Raises the need-update notification and then runs the UI update at once, with no
        /// argument.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }

        // ************************ INTERN **************************

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            updateImagePreview();
        }

        public override void FillControlsToItem()
        {
            // Menu actions already wrote ImageOid into the model, so nothing is copied back here
            // before validation.
            base.FillControlsToItem();

            // validate item.
            ValidateItem();
        }

        private void updateImagePreview()
        {
            // A size change can fire before Initialize; with no model there is nothing to render.
            if (_model == null)
                return;

            // If the lookup gives no asset, the null-conditional call passes null on, which
            // selects the placeholder.
            WebImageAsset imageAsset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(_model.ImageOid);
            doUpdateImagePreview(  imageAsset?.GetImage(ImageFileVersion1.InitialPreGenerated) );
        }

        private void doUpdateImagePreview(Image image)
        {
            Size imageBoxSize = pictureBox.Size;

            bool loadImagesWithColorProfile = MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile;

            _normalImage.SafeDispose();
            // The "Kein Bild" text is drawn 8 pixels smaller than the box in each dimension, e.g.
            // 466x445 for a 474x453 box, and is then brought to the full box size with a border.
            Image placeholder = image == null
                ? CenteredTextOnImageDrawer.DrawCenteredText(
                    @"Kein Bild", ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor,
                    ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.TextEditBackgroundColor,
                    new Size(imageBoxSize.Width - 8, imageBoxSize.Height - 8), null)
                : null;
            _normalImage = image == null
                ? ImageDrawer.AddBorderWithExactImageDimensions(placeholder, imageBoxSize, loadImagesWithColorProfile)
                : ImageDrawer.AddBorderWithExactImageDimensions(image, imageBoxSize, loadImagesWithColorProfile);
            // The placeholder is only an intermediate image; the bordered copy is what gets kept.
            placeholder.SafeDispose();
            _hoverImage.SafeDispose();
            // Built at the normal image's size, so swapping the two on hover doesn't shift the
            // picture.
            _hoverImage = LogoCanvasImageDrawingController.DrawLogoImageHover(_normalImage, _normalImage.Size, Resources.ClickToChange, 0);

            pictureBox.Image = _normalImage;

            notifyNeedUpdateUI();
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox.Image = _hoverImage;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox.Image = _normalImage;
        }

        private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The imported image goes into the asset category named "Shop-Kategorien".
            WebImageAsset newAsset = AssetManagementImagesUIHelper.QuickImportImageNew(true, MainHost.Instance.Project.AssetManager.GetAssetCategoryByName("Shop-Kategorien", true));
            // Only a non-empty asset replaces the reference; if no asset comes back, the model
            // stays unchanged.
            if (newAsset != null && !EmptyHelper.IsNullOrEmpty(newAsset))
            {
                _model.ImageOid = WebHelper.BuildObjectIDString(newAsset);
                updateImagePreview();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so the menu opens at the cursor.
            imagePopupMenu.ShowPopup(MousePosition);
        }

        private void buttonImageManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Einsprung aus PopupMenu (Bildverwaltung)
            using (AssetManagementImagesForm dlg = new AssetManagementImagesForm())
            {
                // The dialog preselects the current asset; its result isn't read back and the
                // preview isn't refreshed.
                string oid = _model.ImageOid;
                WebImageAsset imageAsset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(oid);
                dlg.SelectedAsset = imageAsset;
                dlg.ShowDialog(this);
            }
        }

        private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            string oid = _model.ImageOid;
            WebImageAsset imageAsset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(oid);
            // Re-render only when the editor reports a change.
            if (AssetManagementImagesUIEditingController.EditImage(imageAsset, null))
            {
                updateImagePreview();
            }
        }

        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no reference the preview shows the placeholder, and the next menu shows only
            // the import entry.
            _model.ImageOid = null;
            updateImagePreview();
        }

        private void imagePopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // Visibility is recomputed on every opening, so it follows the current ImageOid.
            bool hasImage = !String.IsNullOrEmpty(_model.ImageOid);
            buttonNoImage.SetVisible(hasImage);
            buttonEditImage.SetVisible(hasImage);
            buttonImageManagement.SetVisible(hasImage);
        }

        private void pictureBox_SizeChanged(object sender, EventArgs e)
        {
            // The preview is built at the box's exact size, so any resize needs a fresh render.
            updateImagePreview();
        }
    }
}
