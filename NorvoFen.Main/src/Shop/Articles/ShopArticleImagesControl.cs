/*
 * Shows a shop article's images as thumbnails and lets the user add, delete, edit and open them.
 * Initialize hands the article to the list control, and each later action reads it back from
 * SelectedArticle, so Initialize must run first. Adding, by button or by dropping files, imports
 * images into the "Shop-Artikel" asset category, appends one image model per asset to the article,
 * stores the article and reloads the list. Deleting removes each selected image through the image
 * controller and from the article's list, then reloads. A right click opens the context menu, and
 * the thumbnail or details view mode is restored on Load.
 */
namespace NorvoFen.Main.Shop.Articles
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using global::NorvoFen.Main.Assets.Images.GenericSelection;
    using global::NorvoFen.Main.Assets.Images.Main;
    using global::NorvoFen.Main.Assets.Images.Other;
    using global::NorvoFen.Main.AppHost;
    using global::NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum;
    using global::NorvoFen.Main.Shop.Helper;
    using global::NorvoFen.Main.Tools;
    using global::NorvoFen.Main.Tools.ImagesListViewing;
    using global::NorvoFen.Main.Tools.ImagesListViewingForShop;
    using global::NorvoFen.ExtendedControls.Core;
    using global::NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
    using global::NorvoFen.RuntimeBusinessLogic;
    using global::NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using global::NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
    using global::NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
    using global::NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
    using global::NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Base;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using global::NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using global::NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
    using global::NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
    using global::NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
    using global::NorvoFen.RuntimeBase;
    using global::NorvoFen.RuntimeBase.Configuration;
    using global::NorvoFen.RuntimeBase.Images;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing;
    using ZetaAsync;
    using ZetaLongPaths;
    using Manina.Windows.Forms;
    using MoreLinq;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System;
    using System.Windows.Forms;
    using ZetaAsync;
    using ItemClickEventArgs = DevExpress.XtraBars.ItemClickEventArgs;

    public partial class ShopArticleImagesControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Created only outside design mode, so it stays null in the designer and every use of it
        /// is guarded by the same check or needs a running app.
        /// </summary>
        private readonly ImageListViewViewInfoController _viewInfoController;
        private CoreShopArticleImagesListControl thumbnailListView;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonDelete2;
        private BarButtonItem buttonProperties;
        private BarCheckItem buttonShowDetails;
        private MyPopupMenu contextPopupMenu;
        private MySimpleButton buttonNew2;
        private MyThinBorderColoredPanel listViewPanel;
        private BarButtonItem buttonImageManagement;

        public ShopArticleImagesControl()
        {
            // Must run before the controller is built, because the controller is handed the
            // thumbnail list that InitializeComponent creates.
            this.InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                _viewInfoController = new ImageListViewViewInfoController(this.thumbnailListView, this);
            }
        }

        public void Initialize(ShopArticleModel model)
        {
            // Stores the article on the list control, which holds it for every later reload,
            // import and delete.
            this.thumbnailListView.SelectedArticle = model;
        }

        public bool CanStore => true;

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            // Rebuilds the thumbnails from the article's current image list after the base class
            // has filled its own state.
            this.thumbnailListView.Reload(this.thumbnailListView.SelectedArticle);
            this.showHideNoElementsLabel();
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Validation runs after the base has copied control values back, so it checks the
            // final state.
            this.ValidateItem();
        }

        private void notifyNeedUpdateUI()
        {
            this.NotifyNeedUpdateUI();
            this.PerformUpdateUI(null);
        }

        private void thumbnailListView_ItemDoubleClick(System.Object sender, Manina.Windows.Forms.ItemClickEventArgs e)
        {
            // Refreshes the UI state first, so that the properties button's Enabled flag reflects
            // the current selection before the click is simulated.
            this.PerformUpdateUI(null);
            if (this.buttonProperties.Enabled) this.buttonProperties.PerformClick();
        }

        private void thumbnailListView_MouseClick(System.Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // MousePosition is in screen coordinates, which is what ShowPopup takes, so the
                // menu opens at the cursor.
                this.contextPopupMenu.ShowPopup(MousePosition);
            }
        }

        private void thumbnailListView_SelectionChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
            this.showHideNoElementsLabel();
        }

        private void showHideNoElementsLabel()
        {
        }

        private void thumbnailListView_DragDrop(object sender, DragEventArgs e)
        {
            // When a drag ends on the list, the item order positions are set, run synchronously on
            // the current thread against the main project.
            this.thumbnailListView.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation()
            {
                AsynchronousMode = AsynchronousMode.CurrentThread,
                WebProject = MainHost.Instance.Project
            });
        }

        private void buttonProperties_ItemClick(System.Object sender, ItemClickEventArgs e)
        {
            using (var form = new SimpleImagePropertiesForm())
            {
                // Uses only the first selected item and needs at least one selected, since index 0
                // is read without a check.
                var item = this.thumbnailListView.SelectedItems[0];
                var w = (CoreShopArticleImagesListControl.ItemWrapper)item.Tag;
                var imageAsset = w.ImageAsset;
                form.Initialize(imageAsset, null);
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The asset is stored only when the dialog returns OK, then just this list
                    // item is refreshed instead of the whole list.
                    ShopStoreHelper.ProtectStore(() => imageAsset.Store());
                    CoreShopArticleImagesListControl.UpdateImageAssetToListViewSimple(item, w);
                }
            }
        }

        private CoreShopArticleImagesListControl.ItemWrapper[] getSelectedImageAssets()
        {
            var list = new List<CoreShopArticleImagesListControl.ItemWrapper>();
            // Each list item carries its wrapper in Tag. With no selection this returns an empty
            // array.
            list.AddRange(this.thumbnailListView.SelectedItems.Select(item => (CoreShopArticleImagesListControl.ItemWrapper)item.Tag));
            return list.ToArray();
        }

        private void buttonDelete2_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.thumbnailListView.SelectedItems.Count > 0)
            {
                var project = MainHost.Instance.ShopContext;
                var modelAndImages = getSelectedImageAssets();
                // Picks the singular or plural question. For example, three selected images give
                // "Möchten Sie die Bilder wirklich löschen?".
                var resultIsOne = modelAndImages.Length == 1;
                var text = resultIsOne ? "Möchten Sie das Bild wirklich löschen?" : "Möchten Sie die Bilder wirklich löschen?";
                // The second button, No, is the default, so pressing Enter does not delete.
                if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
                {
                    Owner = this,
                    Text = text,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }) == DialogResult.Yes)
                {
                    // Each image is deleted through a fresh controller and removed from the
                    // article's own list, keeping the two in step. The list is reloaded only once,
                    // after the loop.
                    modelAndImages.ForEach(w =>
                    {
                        new ShopArticleImageController(project).Delete(w.ImageModel);
                        this.thumbnailListView.SelectedArticle.Images.Remove(w.ImageModel);
                    });
                    this.thumbnailListView.Reload(this.thumbnailListView.SelectedArticle);
                    this.PerformUpdateUI(null);
                }
            }
        }

        private void buttonNew2_Click(object sender, EventArgs e)
        {
            var project = MainHost.Instance.Project;
            // Opens the quick import with the Computer tab selected and all tabs available.
            // Imported assets go into the "Shop-Artikel" category.
            var imported = AssetManagementImagesUIHelper.QuickImportImagesIntoAlbum(project.AssetManager.GetAssetCategoryByName(@"Shop-Artikel", true),
                GenericImageSelectionTab.Computer,
                GenericImageSelectionTab.All,
                false);
            handleImported(imported);
        }

        private void handleImported(WebImageAsset[] imported)
        {
            // An empty import leaves the article and the list untouched.
            if (imported.Length > 0)
            {
                var project = MainHost.Instance.ShopContext;
                var article = this.thumbnailListView.SelectedArticle;
                ((article.Images) ?? (article.Images = new List<ShopArticleImageModel>())).AddRange(imported
                        .Select(asset =>
                        {
                            // Each model references its asset by the asset's object ID string and
                            // is bound to the article and the shop context.
                            return new ShopArticleImageModel()
                            {
                                ImageOid = asset.BuildObjectIDString()
                            }.Initialize(this.thumbnailListView.SelectedArticle, project);
                        }));
                // The whole article is stored once after all models are added, not once per image.
                ShopStoreHelper.ProtectStore(() => new ShopArticleController(project).Store(this.thumbnailListView.SelectedArticle));
                this.thumbnailListView.Reload(this.thumbnailListView.SelectedArticle);
            }
        }

        private void buttonShowDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Toggles between the two modes: details mode switches back to plain thumbnails, and
            // any other mode switches to details.
            this._viewInfoController.ApplyViewInfo(this._viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails) ? ViewInfoMode.Thumbnails : ViewInfoMode.ThumbnailsDetails);
        }

        private void ShopArticleImagesControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // Restores the saved mode under the "imageAlbum." prefix, falling back to
                // thumbnails. The check item is then synced to the restored mode.
                this._viewInfoController.RestoreViewInfo(@"imageAlbum.", ViewInfoMode.Thumbnails);
                this.buttonShowDetails.Checked = _viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails);
            }
        }

        private void thumbnailListView_DropFiles(object sender, DropFileEventArgs e)
        {
            // Cancelling stops the list control from adding the dropped files itself. The files go
            // through the asset import instead.
            e.Cancel = true;
            var project = MainHost.Instance.Project;
            // Only paths accepted as processable image files are imported. If none pass, the
            // import receives an empty selection.
            var imported = AssetManagementImagesUIHelper.QuickImportImagesIntoAlbum(project.AssetManager.GetAssetCategoryByName(@"Shop-Artikel", true), e.FileNames.
                Where(f => ProducerImageHelper.IsProcessableImageFilePath(f)).
                    Select(f => new GenericImageSelectionResultItem()
                    {
                        SelectedFilePath = new ZlpFileInfo(f)
                    }).ToArray());
            handleImported(imported);
        }

        private void buttonImageManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new AssetManagementImagesForm())
            {
                // Like the properties action, this reads the first selected item and needs a
                // selection. The dialog opens with that asset preselected.
                var item = this.thumbnailListView.SelectedItems[0];
                var w = (CoreShopArticleImagesListControl.ItemWrapper)item.Tag;
                var imageAsset = w.ImageAsset;
                form.SelectedAsset = imageAsset;
                form.ShowDialog(this);
            }
        }
    }
}
