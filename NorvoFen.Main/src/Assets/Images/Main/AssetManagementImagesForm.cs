/*
 * Lets the user browse image albums in a tree, the images of the selected album in a list, and a
 * preview of a single selected image. Events from the album tree are routed here to the image
 * list, selection changes in the image list drive the preview, and ribbon and footer buttons hand
 * their work to one of the two controls. DoUpdateUI recomputes which commands are enabled from the
 * controls' current capabilities and is triggered after every selection change. On load the
 * initial album is chosen from a preset category, the preset asset's category, a persisted value
 * or the first image category, in that order. OK and closing both commit the image list, and
 * _ignoreCheckChanged is shared between the view popup and the view check-item handlers.
 */
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms;
using EltaTor.WinForms.Persistance;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImagePreview;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.Usage;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.Assets.Images.Main
{
    public partial class AssetManagementImagesForm : DevExpressXtraFormBase
    {
        #region Auto shrink/grow settings

        /// <summary>
        /// Preview width used by adjustSize while the image list is wider than
        /// MinimalListViewControlWidth.
        /// </summary>
        private const int IdealPreviewControlWidth = 672;

        /// <summary>
        /// Preview width used once the image list has shrunk to MinimalListViewControlWidth or
        /// less.
        /// </summary>
        private const int MinimalPreviewControlWidth = 367;

        /// <summary>
        /// Threshold on the image list width; for example, a width of 400 gives the minimal preview
        /// width of 367, and 500 gives the ideal width of 672.
        /// </summary>
        private const int MinimalListViewControlWidth = 408;

        #endregion

        /// <summary>
        /// Holds the preset asset given through SelectedAsset before the form is shown;
        /// buttonOK_Click replaces it with every image selected in the list.
        /// </summary>
        private readonly WebImageAssetCollection _selectedAssets = new WebImageAssetCollection();

        /// <summary>
        /// Set while viewBarSubItem_Popup syncs the check items, so that the CheckedChanged
        /// handlers do not switch the list mode during that sync.
        /// </summary>
        private bool _ignoreCheckChanged;

        /// <summary>
        /// Assigned only in buttonOK_Click, and null when no album is selected; the load handler
        /// checks it first when picking the album to open.
        /// </summary>
        private WebAssetCategory _selectedAssetCategory;

        /// <summary>
        /// Keeps adjustSize from re-entering itself if changing the preview width leads to another
        /// call before the first one finishes.
        /// </summary>
        private bool _insideResize;

        public AssetManagementImagesForm()
        {
            InitializeComponent();

            // Links the image list to the album tree at run time only; the designer skips it.
            if (!DesignModeHelper.IsDesignMode)
                imageListView.Initialize(albumListView);
        }

        public ImageListControl ImageListView
        {
            get { return imageListView; }
        }

        private void adjustSize()
        {
            if (!_insideResize)
            {
                _insideResize = true;

                // Only two widths are ever used, so the preview jumps between them rather than
                // resizing smoothly.
                previewControl.Width = (imageListView.Width <= MinimalListViewControlWidth)
                                           ? MinimalPreviewControlWidth
                                           : IdealPreviewControlWidth;

                _insideResize = false;
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);

            adjustSize();
        }

        private static bool canCheckForOrphanedImages
        {
            get { return true; }
        }

        public WebImageAsset SelectedAsset
        {
            // Returns the first asset in the collection, or the default when the collection is
            // empty.
            private get { return _selectedAssets.FirstOrDefault(); }
            set
            {
                _selectedAssets.Clear();

                // A value that fails the IsNullOrEmpty check leaves the selection empty instead of
                // storing it.
                if (false == value.IsNullOrEmpty())
                    _selectedAssets.Add(value);
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing is updated in design mode, while the host is exiting, or when
            // UuiController.ShouldProcess rejects the update.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // The image list is usable only with at least one album selected, and the preview
                // only with exactly one image selected.
                imageListView.Enabled = albumListView.SelectedItemsCount > 0;
                previewControl.Enabled = imageListView.SelectedItemsCount == 1;

                buttonOK.Enabled = true;
                imageListView.MultiSelect = true;

                orderByNameAscendingToolStripMenuItem.Enabled = imageListView.CanOrderByNameAscending;
                orderByNameDescendingToolStripMenuItem.Enabled = imageListView.CanOrderByNameDescending;
                importToolStripMenuItem.Enabled = albumListView.CanImport;
                checkForOrphanedImagesToolStripMenuItem.Enabled = canCheckForOrphanedImages;

                updatePasteButton();

                buttonAddCategory.Enabled = albumListView.CanNew;
                buttonNew.Enabled = albumListView.CanNew;
                buttonRename.Enabled = albumListView.CanRename;
                buttonDelete.Enabled = albumListView.CanDelete;
            }
        }

        private void updatePasteButton()
        {
            // Visibility follows the album tree's CanPasteFromClipboard; it is refreshed on each
            // UI update and again whenever the application is reactivated, because the clipboard
            // can change while another program is active.
            pasteFromClipboardToolStripButton.SetVisible(albumListView.CanPasteFromClipboard);
        }

        private void currentActivateApp(object sender, ActivateAppEventArgs args)
        {
            if (args.Activated)
                updatePasteButton();
        }

        private void albumListView_SelectedAlbumChanged(object sender, System.EventArgs e)
        {
            // The command states are refreshed before the image list is told which album is now
            // selected.
            PerformUpdateUI();

            imageListView.NotifyAlbumChanged(albumListView.SelectedAlbum);
        }

        private void imageListView_SelectedImageChanged(object sender, System.EventArgs e)
        {
            PerformUpdateUI();

            updatePreview();
        }

        private void updatePreview()
        {
            bool isActive = false;

            // The preview shows the full-size file only when exactly one image is selected and
            // that file exists; in every other case it is reset.
            if (imageListView.SelectedItemsCount == 1)
            {
                WebImageAsset webImageAsset = imageListView.SelectedImages[0];

                if (webImageAsset != null && webImageAsset.DoesFileExist(ImageFileVersion.Full))
                {
                    previewControl.Initialize(new ImagePreviewInformation
                                                  {
                                                      ImageFilePath = webImageAsset.GetFilePath(ImageFileVersion.Full),
                                                      Name = string.Empty,
                                                      ShowDetails = false,
                                                      UseColorManagement = webImageAsset.WebProject.SettingsImages.
                                                          LoadImagesWithColorProfile
                                                  });
                    isActive = true;
                }
            }

            if (!isActive)
            {
                // An empty ImagePreviewInformation clears the preview.
                previewControl.Initialize(new ImagePreviewInformation());
            }

            // Runs last so that the enabled states reflect the preview that was just set.
            PerformUpdateUI();
        }

        private void buttonExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exit reports Cancel, but FormClosing still commits the image list.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void importToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            albumListView.PerformImport();
        }

        private void pasteFromClipboardToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            albumListView.PerformPasteFromClipboard();
        }

        private void orderByNameAscendingToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            imageListView.PerformOrderByNameAscending();
        }

        private void orderByNameDescendingToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            imageListView.PerformOrderByNameDescending();
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Captures the selected album (null when none is selected) and all selected images
            // before committing; the designer gives buttonOK DialogResult OK, so the form then
            // closes with that result.
            _selectedAssetCategory = (albumListView.SelectedItemsCount <= 0) ? null : albumListView.SelectedAlbum;

            _selectedAssets.Clear();
            _selectedAssets.AddRange(imageListView.SelectedImages);

            commit();
        }

        private void commit()
        {
            imageListView.Commit(false);
        }

        private void checkForOrphanedImagesToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            performCheckForOrphanedImages();
        }

        private void performCheckForOrphanedImages()
        {
            // Commits first so the orphan check works on the current state of the image list.
            commit();

            using (CheckOrphanedImageAssetsForm form = new CheckOrphanedImageAssetsForm())
            {
                form.ShowDialog(this);
                // The grid is reloaded with force after the dialog closes so that the list shows
                // whatever the dialog changed.
                imageListView.ReloadGrid(force: true);
            }
        }

        private void AssetManagementImagesFormNew_Load(object sender, System.EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // Registers currentActivateApp so the paste button is refreshed when the
                // application is activated again.
                MainHost.Instance.ActivateApp.Add(currentActivateApp, true);

                RestoreInformation restoreInformation = new RestoreInformation
                                                            {
                                                                RespectWindowRatio = false,
                                                                SuggestZoomPercent = 80
                                                            };

                // Restores the form size with a suggested zoom of 80 percent without keeping the
                // window's aspect ratio, and then centers the form on its parent.
                WinFormsPersistanceHelper.ZoomForm(this, restoreInformation);
                CenterToParent();

                ribbon.SelectedPage = startRibbonPage;

                albumListView.Initialize();

                // Each step runs only while no album has been found yet; for example, with no
                // preset category and a preset asset whose CategoryID is 5, the id becomes 5 and
                // the later steps are skipped.
                int id=0;
                if(id == 0)
                {
                    if(!_selectedAssetCategory.IsNullOrEmpty())
                        id=_selectedAssetCategory.ID;
                }
                if(id == 0)
                {
                    if(!SelectedAsset.IsNullOrEmpty())
                        id=SelectedAsset.CategoryID;
                }
                if(id == 0)
                {
                    // Falls back to the album that was stored under this key.
                    id = PersistanceHelper.RestoreValue("LastSelectedFileAssetAlbumID").ToInt32();
                }
                if (id == 0)
                {
                    // Last resort is the first image category; the id stays 0 when there are none.
                    WebAssetCategoryCollection assetCategories =
                        MainHost.Instance.Project.AssetManager.GetAssetCategoriesByType(AssetType.Image);

                    if (assetCategories != null &&
                        assetCategories.Count > 0)
                    {
                        id = assetCategories[0].ID;
                    }
                }

                // Empty albums are shown as well, so that the chosen album can be selected even if
                // it holds no images.
                albumListView.OnlyShowAlbumsWithImage = false;
                albumListView.SelectedAssetCategoryID = id;

                if (!SelectedAsset.IsNullOrEmpty())
                {
                    // Selects the preset image in the list; the Shown handler repeats this once
                    // the form is visible.
                    imageListView.SelectImage(SelectedAsset.ID);
                }

                AcceptButton = buttonOK;
                CancelButton = buttonOK;

                // The preview and command states are refreshed after the album and image
                // selections have been set.
                updatePreview();
                PerformUpdateUI();

                updatePreview();
                PerformUpdateUI();
            }
        }

        private void AssetManagementImagesFormNew_Shown(object sender, System.EventArgs e)
        {
            if(!SelectedAsset.IsNullOrEmpty())
                imageListView.SelectImage(SelectedAsset.ID);
        }
        
        private void AssetManagementImagesFormNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits on every way of closing, including Exit and the window's own close button.
            commit();

            if (MainHost.Instance.ApplicationContext.MainForm is MainForm mainform)
            {
                // The null-conditional calls skip the palette refresh when the main form has no
                // area tab control or no preview control.
                mainform.AreaTabControl?.PreviewControl?.NotifyRefreshPalettes("ImageManagementForm");  
            }
        }
        
        private void imageListView_NeedPerformImport(object sender, System.EventArgs e)
        {
            albumListView.PerformImport();
        }

        private void imageListView_NeedCanImport(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting Cancel to true tells the image list that import is not possible at the
            // moment.
            e.Cancel = !albumListView.CanImport;
        }

        private void albumListView_NeedFocusImageList(object sender, System.EventArgs e)
        {
            imageListView.Focus();
        }

        private void albumListView_NeedReloadFilesList(object sender, System.EventArgs e)
        {
            imageListView.ReloadGrid(force: true);
        }

        private void albumListView_NeedSelectImageInList(object sender, NeedSelectImageInListEventArgs e)
        {
            imageListView.SelectImage(e.ImageAssetID);
        }

        private void imageListView_NeedUpdatePreview(object sender, System.EventArgs e)
        {
            updatePreview();
        }

        private void viewBarSubItem_Popup(object sender, System.EventArgs e)
        {
            // The finally block clears the guard even if reading a mode throws, so the check items
            // are not left ignored.
            _ignoreCheckChanged = true;
            try
            {
                thumbnailsBarItem.Checked = imageListView.IsThumbnailsMode;
                thumbnailsDetailsBarItem.Checked = imageListView.IsThumbnailsModeDetails;
                listBarItem.Checked = imageListView.IsListMode;
            }
            finally
            {
                _ignoreCheckChanged = false;
            }
        }

        private void thumbnailsDetailsBarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_ignoreCheckChanged)
            {
                // Each check item selects its own list mode only when the change comes from the
                // user and not from the popup sync.
                imageListView.SetThumbnailsModeDetails();
            }
        }

        private void thumbnailsBarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_ignoreCheckChanged)
            {
                imageListView.SetThumbnailsMode();
            }
        }

        private void listBarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_ignoreCheckChanged)
            {
                imageListView.SetListMode();
            }
        }

        private void buttonNew_Click(object sender, System.EventArgs e)
        {
            // The footer New button and the ribbon's Neues Album button both call PerformNew.
            albumListView.PerformNew();
        }

        private void buttonRename_Click(object sender, System.EventArgs e)
        {
            albumListView.PerformRename();
        }

        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            albumListView.PerformDelete();
        }

        private void buttonAddCategory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            albumListView.PerformNew();
        }
    }
}
