/*
 * Shows the image assets of one album in a thumbnail list and carries out the actions offered for
 * the selected images in its toolbar and context menu. Each list item keeps its WebImageAsset in
 * Tag. The Can properties are worked out from the selection count and an SVG check, and DoUpdateUI
 * copies them onto the buttons whenever an update runs. Each action changes assets, then refreshes
 * the affected items, the list, the button states and, through NeedUpdatePreview, the host's
 * preview. Assets that are only marked Modified reach storage through Commit, which stores them on
 * a pool thread. The host calls Initialize with its album tree and NotifyAlbumChanged on each
 * album switch, and handles NeedCanImport, NeedPerformImport, SelectedImageChanged and
 * NeedUpdatePreview.
 */
#nullable disable
namespace NorvoFen.Main.Assets.Images.Main;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.ImagesListViewing;
using MoreLinq;
using Other;
using RuntimeBase.Model;
using RuntimeBase.ThreadPooling;
using RuntimeBusinessLogic.Layouts.Tools;
using RuntimeBusinessLogic.Rendering.Flavoring;
using RuntimeBusinessLogic.Webbing.AccessControl;
using RuntimeBusinessLogic.Webbing.Assets;
using RuntimeBusinessLogic.Webbing.Assets.Base;
using RuntimeBusinessLogic.Webbing.Assets.Images;
using RuntimeBusinessLogic.Webbing.Base;
using RuntimeGui.Progress;
using Usage;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.Logging;
using EltaTor.Tools.Imaging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ImageListViewItem = Manina.Windows.Forms.ImageListViewItem;
using CacheErrorEventArgs = Manina.Windows.Forms.CacheErrorEventArgs;

/// <summary>
/// Shows the images of one album and runs the edit, reorder, move, copy, import and export actions
/// for the selected items.
/// </summary>
public class ImageListControl : DevExpressXtraUserControlBase
{
    /// <summary>
    /// Holds the view mode of the inner list. It is restored in ImageListControl_Load, changed by
    /// the view menu items, and read by the IsThumbnailsMode, IsThumbnailsModeDetails and
    /// IsListMode checks.
    /// </summary>
    private readonly ImageListViewViewInfoController _viewInfoController;
    /// <summary>
    /// Album tree passed in by Initialize. While it is null, `_albumList?.ItemsCount &gt; 1`
    /// compares a null int with 1, which is false, so move and copy to another album stay hidden. A
    /// tree with 1 album hides them as well, and a tree with 2 or more shows them once an image is
    /// selected.
    /// </summary>
    private AlbumTreeControl _albumList;
    /// <summary>
    /// True only while viewBarSubItem_Popup sets the check marks from the current mode. In that
    /// window SetThumbnailsModeDetails, SetThumbnailsMode and SetListMode return without doing
    /// anything.
    /// </summary>
    private bool _ignoreCheckChanged;
    /// <summary>
    /// The album that was shown before the latest NotifyAlbumChanged. ReloadGrid compares its ID
    /// with the current album's ID. It stays null until the first album change, and in that state
    /// ReloadGrid does not skip the reload.
    /// </summary>
    private WebAssetCategory _previousSelectedAssetCategory;

    public ImageListControl()
    {
        InitializeComponent();
        if (!DesignModeHelper.IsDesignMode)
        {
            // Event wiring and the view controller are set up only at run time; in the designer
            // _viewInfoController stays null.
            thumbnailListView.RetryOnError = true;
            // Grouping is given no sort order and no column (index -1).
            thumbnailListView.GroupOrder = Manina.Windows.Forms.SortOrder.None;
            thumbnailListView.GroupColumn = -1;
            // When the inner list asks for pending edits to be stored, the request goes to Commit
            // without waiting for the pool thread.
            thumbnailListView.NeedCommit +=
                thumbnailListView_NeedCommit;
            // Turns on the hover menu icon of the inner list. A right click checks the same flag
            // before it opens the context menu.
            CanShowEditContextMenu = true;
            _viewInfoController = new ImageListViewViewInfoController(
                thumbnailListView, this);
        }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public AssetSelectionMode SelectionMode { get; set; }

    /// <summary>
    /// Most Can properties are built on this count, so they follow the live selection of the inner
    /// list and nothing is cached.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public int SelectedItemsCount => thumbnailListView.SelectedItems.Count;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public int ItemsCount => thumbnailListView.Items.Count;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool MultiSelect
    {
        // The host form sets this to true in each of its UI updates.
        get => thumbnailListView.MultiSelect;
        set => thumbnailListView.MultiSelect = value;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public CoreImageAssetListControl UnderlyingListView => thumbnailListView;

    /// <summary>
    /// With exactly one item selected, AreNonSvgImagesSelected is true only if that item is not an
    /// SVG file. One selected PNG enables editing; one selected SVG or two selected PNGs do not.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanEditImage => SelectedItemsCount == 1 &&
                                AreNonSvgImagesSelected;

    /// <summary>
    /// Unlike editing, the properties dialog is offered for SVG images too, as long as exactly one
    /// image is selected.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanProperties =>
        SelectedItemsCount == 1;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanOpenExternally => SelectedItemsCount == 1 &&
                                     AreNonSvgImagesSelected;

    /// <summary>
    /// Ordering by name needs at least two items in the list. With 0 or 1 item both order commands
    /// are disabled.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanOrderByNameAscending => ItemsCount > 1;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanOrderByNameDescending => ItemsCount > 1;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanDelete => SelectedItemsCount > 0;

    /// <summary>
    /// The null-conditional makes the whole test false while no album tree is set. For example, 3
    /// selected images with a tree of 2 albums give true. The same selection with a tree of 1 album
    /// gives false.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanMoveToOtherAlbum =>
        SelectedItemsCount > 0 && _albumList?.ItemsCount > 1;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanCopyToOtherAlbum =>
        SelectedItemsCount > 0 && _albumList?.ItemsCount > 1;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanResize => SelectedItemsCount == 1 &&
                             AreNonSvgImagesSelected;

    /// <summary>
    /// Export is enabled for any selection, SVG included, but PerformExport copies only the non-SVG
    /// files.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanExport => SelectedItemsCount > 0;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanReimportFromSameLocation =>
        SelectedItemsCount > 0;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanReimportFromOtherLocation =>
        SelectedItemsCount > 0;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanCopyImageFilePath =>
        SelectedItemsCount == 1;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanCopyImageObjectID =>
        SelectedItemsCount == 1;


    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanCopyImageToClipboard => SelectedItemsCount == 1 &&
                                           AreNonSvgImagesSelected;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanShowReferences =>
        SelectedItemsCount == 1;

    /// <summary>
    /// A mixed selection qualifies. For example, 2 SVG images and 1 PNG give true here, and
    /// PerformRotateClockwise then rotates only the PNG.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanRotateClockwise => SelectedItemsCount > 0 &&
                                      AreNonSvgImagesSelected;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanRotateAntiClockwise =>
        SelectedItemsCount > 0 && AreNonSvgImagesSelected;

    /// <summary>
    /// Reads selectedNonSvgItems, so each read filters the whole selection again. One pass of
    /// DoUpdateUI reads it through several Can properties.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool AreNonSvgImagesSelected =>
        selectedNonSvgItems.Any();

    /// <summary>
    /// A new list is built on every access, so callers that use it more than once keep it in a
    /// local variable.
    /// </summary>
    private IList<ImageListViewItem> selectedNonSvgItems => thumbnailListView.SelectedItems.Where(i =>
            !SvgHelper.IsSvgImage(i.FileName))
        .ToList();

    /// <summary>
    /// Casts each selected item's Tag to WebImageAsset, keeping the order of SelectedItems. An
    /// empty selection gives an empty array, not null.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public WebImageAsset[] SelectedImages => thumbnailListView.SelectedItems.Select(selectedItem =>
            (WebImageAsset)selectedItem.Tag)
        .ToArray();

    /// <summary>
    /// These view-mode checks rely on the controller, which exists only outside design mode.
    /// </summary>
    public bool IsThumbnailsModeDetails => _viewInfoController.IsMode(ViewInfoMode
        .ThumbnailsDetails);

    public bool IsThumbnailsMode => _viewInfoController.IsMode(ViewInfoMode.Thumbnails);

    public bool IsListMode => _viewInfoController.IsMode(ViewInfoMode.List);

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool CanShowEditContextMenu
    {
        // Backed by the inner list's WantHoverMenuIcon. thumbnailListView_MouseClick also checks
        // it before opening the context menu on a right click.
        get => thumbnailListView.WantHoverMenuIcon;
        set => thumbnailListView.WantHoverMenuIcon = value;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(
        DesignerSerializationVisibility.Hidden)]
    public bool AllowReorder
    {
        // Backed by the inner list's AllowDrag. The order produced by a drag is stored in
        // thumbnailListView_DragDrop.
        get => thumbnailListView.AllowDrag;
        set => thumbnailListView.AllowDrag = value;
    }

    /// <summary>
    /// The inner list raises this. The commit here does not wait, so stores may still be running
    /// when the handler returns.
    /// </summary>
    private void thumbnailListView_NeedCommit(object sender,
        EventArgs e)
    {
        Commit();
    }

    /// <summary>
    /// Sets the enabled or visible state of every toolbar and menu button from the Can properties.
    /// </summary>
    public override void DoUpdateUI(
        UpdateUIInformation information)
    {
        if (!DesignModeHelper.IsDesignMode &&
            !AppHost.MainHost.Instance.IsExiting &&
            UuiController.ShouldProcess(information))
        {
            base.DoUpdateUI(information);

            // Import stays disabled when no handler is attached; a handler can also disable it by
            // setting Cancel.
            var needCanImport = NeedCanImport;
            if (needCanImport == null)
            {
                buttonImport.Enabled = false;
            }
            else
            {
                var canImportArgs = new CancelEventArgs(false);
                needCanImport(this, canImportArgs);
                buttonImport.Enabled = !canImportArgs.Cancel;
            }

            // Properties, references, file path and object ID need exactly one selected image of
            // any kind. Editing, resizing, opening externally and copying the image also need it
            // to be non-SVG.
            buttonImageProperties.Enabled = CanProperties;
            buttonResizeImage.Enabled = CanResize;
            buttonEditImage.Enabled = CanEditImage;
            buttonOpenExternally.Enabled = CanOpenExternally;
            buttonShowReferences.Enabled = CanShowReferences;
            buttonDelete.Enabled = CanDelete;

            // The album move and copy buttons are hidden, not just disabled, when there is no
            // other album to target.
            buttonMoveToAlbum.SetVisible(CanMoveToOtherAlbum);
            buttonCopyToAlbum.SetVisible(CanCopyToOtherAlbum);

            buttonReimportFromSameLocation.Enabled =
                CanReimportFromSameLocation;
            buttonReimportFromOtherLocation.Enabled =
                CanReimportFromOtherLocation;
            buttonExport.Enabled = CanExport;
            buttonRotateClockwise90.Enabled = CanRotateClockwise;
            buttonRotateAntiClockwise90.Enabled =
                CanRotateAntiClockwise;
            buttonCopyImage.Enabled = CanCopyImageToClipboard;
            buttonCopyFilePath.Enabled = CanCopyImageFilePath;
            buttonCopyObjectID.Enabled = CanCopyImageObjectID;
        }
    }

    /// <summary>
    /// Raised by thumbnailListView_SelectionChanged after the button states are refreshed, so
    /// handlers read current Can values.
    /// </summary>
    public event EventHandler SelectedImageChanged;

    /// <summary>
    /// Reads the first selected item without checking the count, so it depends on a selection
    /// existing; CanProperties enables the button only when exactly one image is selected. An item
    /// whose Tag is not a WebImageAsset is skipped and no dialog opens.
    /// </summary>
    public void PerformProperties()
    {
        var item = thumbnailListView.SelectedItems[0];
        var webAsset =
            item.Tag as WebImageAsset;
        if (webAsset != null)
        {
            // The Edit access check stays held by the using scope through the dialog, the copy
            // back and the commit.
            using (AppHost.MainHost.Instance.Project.AccessControlCentral
                       .Check(AccessOperation.Edit,
                           webAsset))
            {
                var tempImageAsset =
                    new WebImageAsset(
                        AppHost.MainHost
                            .Instance
                            .Project);
                // The dialog edits a copy, so cancelling leaves the real asset untouched; the
                // changes are copied back only on OK.
                tempImageAsset.CopyFrom(webAsset);
                using (var f = new Edit.EditImagePropertiesForm
                       {
                           ImageAsset =
                               tempImageAsset
                       })
                {
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        webAsset.CopyFrom(tempImageAsset);
                        // The asset is marked Modified before Commit(true), because Commit stores
                        // only Modified assets and would otherwise skip this edit.
                        webAsset.CommitState = CommitState.Modified;
                        Commit(true);
                        // Redraws the list item from the edited asset, so changed data shows
                        // without reloading the album.
                        CoreImageAssetListControl
                            .UpdateImageAssetToListViewSimple(
                                item,
                                webAsset);
                        PerformUpdateUI(null);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves every selected image to an album chosen in a dialog.
    /// </summary>
    public void PerformMoveToOtherAlbum()
    {
        var currentAssetCategory =
            thumbnailListView
                .SelectedAssetCategory;
        using (var f =
               new AssetCategorySelectForm())
        {
            // The dialog starts on the current album, or receives -1 when the list has no album.
            f.Initialize(currentAssetCategory?.ID ?? -1);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // Moving is skipped when the target album is the current one; with no current
                // album any target counts as a change.
                if (currentAssetCategory == null || f.SelectedCategoryID != currentAssetCategory.ID)
                {
                    // Pending edits are stored, and waited for, before the album change, so the
                    // stores below do not race them and the grid does not reload older values.
                    Commit(true);
                    thumbnailListView
                        .SelectedItems
                        .Select(item =>
                            (WebImageAsset)item.Tag)
                        .ForEach(assetImage =>
                        {
                            using (
                                AppHost.MainHost
                                    .Instance.Project
                                    .AccessControlCentral
                                    .Check(
                                        AccessOperation
                                            .Edit,
                                        assetImage))
                            {
                                // Each image gets the new album ID and is stored at once, under
                                // its own Edit access check, rather than through Commit.
                                assetImage
                                        .CategoryID
                                    = f.SelectedCategoryID;
                                assetImage.Store();
                            }
                        });
                    // The moved images no longer belong to the shown album, so the reload is
                    // forced past the same-album check in ReloadGrid.
                    ReloadGrid(true);
                }
            }
        }
    }

    /// <summary>
    /// Copies every selected image into the album chosen in a dialog and leaves the originals where
    /// they are. As in the move, Commit(true) stores pending edits and waits before any copy is
    /// made.
    /// </summary>
    public void PerformCopyToOtherAlbum()
    {
        var currentAssetCategory =
            thumbnailListView
                .SelectedAssetCategory;

        using (var f =
               new AssetCategorySelectForm())
        {
            f.Initialize(currentAssetCategory?.ID ?? -1);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                Commit(true);
                foreach (var item in thumbnailListView
                             .SelectedItems)
                {
                    var sourceWebAsset =
                        (WebImageAsset)item.Tag;
                    using (AppHost.MainHost.Instance
                               .Project.AccessControlCentral
                               .Check(
                                   AccessOperation.Edit,
                                   sourceWebAsset))
                    {
                        // A new asset for the current project receives each copy.
                        // WebImageAssetImportController.Copy fills it from the source with the
                        // target album ID and StoreInformation.All.
                        var dstWebAsset =
                            new WebImageAsset(AppHost
                                .MainHost.Instance
                                .Project);
                        WebImageAssetImportController
                            .Copy(StoreInformation.All,
                                dstWebAsset,
                                sourceWebAsset, f.SelectedCategoryID, true);
                    }
                }

                // A reload is needed only when the copies land in the album currently shown;
                // copies to another album do not change this view.
                if (currentAssetCategory != null && f.SelectedCategoryID == currentAssetCategory.ID)
                {
                    ReloadGrid(true);
                }
            }
        }
    }

    /// <summary>
    /// Deletes the selected images through ImageAssetDeleteController. The controller reports how
    /// many references the deletion broke, split into protected and unprotected counts. An empty
    /// selection does nothing.
    /// </summary>
    private void PerformDelete()
    {
        var selectedItems =
            thumbnailListView.SelectedItems;
        if (selectedItems.Count > 0)
        {
            // The assets come from the same selection as selectedItems, so both refer to the same
            // images.
            var webImageAssetCollection =
                getSelectedImageAssets();
            int numRefsBrokenProtected,
                    numRefsBrokenUnprotected;
            var status =
                ImageAssetDeleteController.Delete(this,
                    webImageAssetCollection,
                    new DeleteIgnoreInformation(),
                    out numRefsBrokenProtected,
                    out numRefsBrokenUnprotected);
            // Items are removed from the view only when the delete succeeded and at least one
            // unprotected reference was broken; with a success and zero such references the list
            // is left as it is.
            if (status == ImageAssetDeleteController.DeleteResult.Success &&
                numRefsBrokenUnprotected >
                0)
            {
                selectedItems.ForEach(item =>
                    thumbnailListView.Items.Remove(
                        item));
                // After the items are removed, the album is loaded again so the list matches what
                // is left in storage.
                thumbnailListView.Reload(
                    thumbnailListView
                        .SelectedAssetCategory);
                PerformUpdateUI(null);
            }

            // The notice about protected images that could not be deleted is shown on any
            // successful delete, whatever the removal branch above decided.
            if (status == ImageAssetDeleteController.DeleteResult.Success)
                ImageAlbumEditForm
                    .CheckNotifyProtectedUndeletable(this,
                        numRefsBrokenProtected,
                        numRefsBrokenUnprotected);
        }
    }

    /// <summary>
    /// Builds a new collection from the Tag of each selected item, in selection order. An empty
    /// selection gives an empty collection.
    /// </summary>
    private WebImageAssetCollection getSelectedImageAssets()
    {
        var webImageAssetCollection =
            new WebImageAssetCollection();
        webImageAssetCollection.AddRange(
            thumbnailListView.SelectedItems.Select(
                item => (WebImageAsset)item.Tag));
        return webImageAssetCollection;
    }

    /// <summary>
    /// Both order commands go through OrderByNameInCode, which stores the new positions and reloads
    /// the list.
    /// </summary>
    public void PerformOrderByNameAscending()
    {
        OrderByNameInCode(true);
    }

    public void PerformOrderByNameDescending()
    {
        OrderByNameInCode(false);
    }

    /// <summary>
    /// Rotates each selected non-SVG image by 90 degrees clockwise through the editing controller.
    /// Only items for which the rotation returns true are redrawn.
    /// </summary>
    private void PerformRotateClockwise()
    {
        // Only non-SVG items are rotated; SVG items in the selection are skipped silently.
        foreach (var item in selectedNonSvgItems)
        {
            var webAsset = (WebImageAsset)item.Tag;
            // The asset is marked Modified before rotating, so a later Commit stores it even if
            // the rotation reports failure.
            webAsset.CommitState = CommitState.Modified;
            if (Other.AssetManagementImagesUIEditingController.RotateImage(webAsset,
                    new Other.ImageAssetEditParameters
                        {
                            Clockwise = true
                        }))
            {
                CoreImageAssetListControl
                    .UpdateImageAssetToListViewSimple(
                        item,
                        webAsset);
                // Update redraws this item after its display data was refreshed from the asset.
                item.Update();
            }
        }

        // The list is refreshed once after the loop. Then the host rebuilds its preview and the
        // button states are recalculated.
        thumbnailListView.Refresh();
        notifyNeedUpdatePreview();
        PerformUpdateUI(null);
    }

    /// <summary>
    /// Same steps as PerformRotateClockwise, with Clockwise set to false.
    /// </summary>
    private void PerformRotateAnticlockwise()
    {
        foreach (var item in selectedNonSvgItems)
        {
            var webAsset = (WebImageAsset)item.Tag;
            // The asset is marked Modified before rotating, so a later Commit stores it even if
            // the rotation reports failure.
            webAsset.CommitState = CommitState.Modified;
            if (Other.AssetManagementImagesUIEditingController.RotateImage(webAsset,
                    new Other.ImageAssetEditParameters
                        {
                            Clockwise = false
                        }))
            {
                CoreImageAssetListControl
                    .UpdateImageAssetToListViewSimple(
                        item,
                        webAsset);
                item.Update();
            }
        }

        thumbnailListView.Refresh();
        notifyNeedUpdatePreview();
        PerformUpdateUI(null);
    }


    /// <summary>
    /// Only items whose asset is in the Modified state are stored, so an unchanged list queues no
    /// work at all. The list is built on the calling thread, and storing happens on a pool thread.
    /// </summary>
    public void Commit(bool wait = false)
    {
        // Walks every item in the list, not just the selection. Null items and null Tags are
        // dropped by the filters, so only Modified assets remain. For example, 5 items of which 2
        // were rotated give a list of 2 assets.
        var objectsToCommit =
            thumbnailListView.Items.Where(item =>
                    item != null)
                .Select(item =>
                    (WebAsset)item.Tag)
                .Where(obj =>
                    obj is
                    {
                        CommitState: CommitState.Modified
                    })
                .ToList();
        // When nothing is Modified, no work item is queued and wait has no effect.
        if (objectsToCommit.Count > 0)
        {
            // Storing and resetting the state to Stored run off the UI thread, so a caller that
            // reads or reloads the assets right after must pass wait to avoid seeing unsaved data.
            var threadQueueWorkItemCallbackParameters =
                ThreadPoolManager.Instance.QueueWorkItem(
                    "Commiting changes in image list control.",
                    _ => objectsToCommit
                        .Where(obj => obj != null)
                        .ForEach(obj =>
                        {
                            // Each asset is marked Stored only after its Store call returns.
                            obj.Store();
                            obj.CommitState =
                                CommitState.Stored;
                        }));
            // The wait is capped at 5000 ms, so even with wait set a slow store can still be
            // running when this method returns; a null work item skips the wait.
            if (wait)
                threadQueueWorkItemCallbackParameters
                    ?.WaitFinishedTimeout(5000);
        }
    }

    /// <summary>
    /// Puts the original version of the first selected image on the clipboard. An asset for which
    /// GetImage returns null leaves the clipboard unchanged.
    /// </summary>
    private void PerformCopyImageToClipboard()
    {
        var webAsset =
            (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
        if (webAsset != null)
            using (new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                var image = webAsset.GetImage(ImageFileVersion.Original);
                if (image != null)
                    Clipboard.SetImage(image);
            }
    }

    /// <summary>
    /// Puts the path of the original file version of the first selected image on the clipboard as
    /// text.
    /// </summary>
    private void PerformCopyImageFilePath()
    {
        var webAsset =
            (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
        if (webAsset != null)
            using (new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                var filePath = webAsset.GetFilePath(ImageFileVersion.Original);
                Clipboard.SetText(
                    filePath);
            }
    }

    private void PerformCopyImageObjectID()
    {
        var webAsset =
            (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
        if (webAsset != null)
            using (new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                var filePath =
                    "oid://image/" + webAsset.ObjectID;
                Clipboard.SetText(
                    filePath);
            }
    }

    /// <summary>
    /// Opens the usage dialog for a single selected image. With any other selection count it does
    /// nothing.
    /// </summary>
    private void PerformShowReferences()
    {
        if (thumbnailListView.SelectedItems.Count == 1)
        {
            var webAsset =
                (WebImageAsset)thumbnailListView
                    .SelectedItems[0].Tag;
            using (var f =
                   new ShowImageAssetUsageForm())
            {
                f.Initialize(webAsset);
                var result = f.ShowDialog(this);
                // Jumping to a page happens only when the dialog returns Yes with a non-zero page
                // ID; the host form is closed first with Cancel, so the caller treats it as not
                // confirmed.
                if (result == DialogResult.Yes &&
                    f.PageID != 0)
                {
                    // The host form is looked up so it can be closed before navigation starts.
                    var parent = FindForm();
                    if (parent == null) throw new ArgumentNullException();
                    parent.DialogResult =
                        DialogResult.Cancel;
                    parent.Close();
                    // Navigates to the article node, using the page and article IDs the dialog
                    // returned.
                    NorvoFen.Main.Main.LeftPageSection.TreeGotoController.Goto(
                        new NorvoFen.Main.Main.RightAreaSection
                            .Combined.SelectInfo
                        {
                            PageID = f.PageID,
                            ID = f.ArticleID,
                            Type = NorvoFen.Main.Main
                                .RightAreaSection
                                .Combined.AreaNodeType
                                .Article
                        });
                }
            }
        }
    }

    /// <summary>
    /// Passes the path of the original file version to the host's ShellExecute.
    /// </summary>
    private void PerformOpenExternally()
    {
        var webAsset =
            (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
        if (webAsset != null)
            AppHost.MainHost.Instance.ShellExecute(
                webAsset.GetFilePath(ImageFileVersion.Original));
    }

    private void PerformExport()
    {
        // Export takes only the non-SVG items of the selection, so an all-SVG selection exports
        // nothing and shows no dialog.
        var items = selectedNonSvgItems;
        if (items.Count > 0)
        {
            // The user's Personal folder is the start folder only when no export folder has been
            // saved yet under LastImageExportFolderPath.
            var folderToImportFrom =
                Environment.GetFolderPath(Environment
                    .SpecialFolder.Personal);
            using FolderBrowserDialog f = new FolderBrowserDialog
            {
                SelectedPath =
                        PersistanceHelper
                            .RestoreValue("LastImageExportFolderPath",
                                folderToImportFrom),
                ShowNewFolderButton = false,
                Description =
                        Properties.Resources
                            .SelectFolderToExportTo
            };
            // Cancelling the folder dialog ends the export before anything is saved or copied.
            if (f.ShowDialog(this) ==
                DialogResult.OK)
            {
                // The folder is remembered only after the user confirms it, so a cancelled dialog
                // keeps the earlier choice.
                PersistanceHelper.SaveValue(
                    "LastImageExportFolderPath",
                    f.SelectedPath);
                // Every destination file path is combined from this one folder.
                var dstFolderPath =
                    new ZlpDirectoryInfo(
                        f.SelectedPath);
                // The title is used for the exported name when it is set, with the extension
                // always taken from the source file; an empty title falls back to the file path.
                var filePaths = items.Select(item =>
                        new MyTuple<string, string>(
                            string.IsNullOrEmpty(item.Text)
                                ? item.FileName
                                : item.Text,
                            item.FileName))
                    .ToList();
                // This holds the last file written, so that Explorer can select it after the
                // worker ends; it stays null if nothing was copied, and SafeExists handles that
                // case.
                ZlpFileInfo dstFilePath = null;
                // The copy loop runs as the worker of a progress window with cancellation enabled.
                // The using block has no body of its own, and dstFilePath is read after it ends.
                using (new BackgroundWorkerLongProgressGui(
                           new
                               BackgroundWorkerLongProgressGuiParameters
                               {
                                   Worker = (_,
                                       _) =>
                                   {
                                       foreach (var
                                                item in
                                                filePaths)
                                       {
                                           // Each pair holds the name source first and the source
                                           // file path second.
                                           var (assetTitle,
                                               srcImageFilePath) =
                                               item;
                                           // The name is the title without its extension plus the
                                           // source file's extension. For example, the title
                                           // "Sunset" with the source "C:\Images\img_01.jpg" gives
                                           // "Sunset.jpg", and the title "Logo.png" with a .jpg
                                           // source gives "Logo.jpg".
                                           dstFilePath
                                           =
                                           dstFolderPath
                                               .CombineFile(
                                                   ZlpPathHelper
                                                       .GetNameWithoutExtension(
                                                           assetTitle) +
                                                   ZlpPathHelper
                                                       .GetExtension(
                                                           srcImageFilePath));
                                           // If the name is already taken, the current tick count
                                           // in hexadecimal is added, for example
                                           // "photo-8D9A1B2C3D4E5F6.jpg", so existing files are
                                           // not overwritten.
                                           if (dstFilePath
                                                   .Exists)
                                               dstFilePath
                                               =
                                               dstFolderPath
                                                   .CombineFile(
                                                       string
                                                           .Format(
                                                               "{0}-{1:X}{2}",
                                                               ZlpPathHelper
                                                                   .GetNameWithoutExtension(
                                                                       assetTitle),
                                                               DateTime
                                                                   .Now
                                                                   .Ticks,
                                                               ZlpPathHelper
                                                                   .GetExtension(
                                                                       srcImageFilePath)));
                                           // The last argument, true, allows a file already at the
                                           // destination path to be overwritten.
                                           ZlpIOHelper.CopyFile(
                                               srcImageFilePath,
                                               dstFilePath.FullName,
                                               true);
                                       }
                                   },
                                   Text =
                                       Properties.Resources
                                           .ImageListControl_PerformExport_Exporting,
                                   CancellationMode = ProgressCancellationMode.Cancel
                               }))
                {
                }

                // Explorer opens with the last copied file selected. When nothing was copied, no
                // window opens.
                if (dstFilePath.SafeExists())
                    AppHost.MainHost.Instance
                        .OpenExplorerAndSelectFile(
                            dstFilePath);
            }
        }
    }

    /// <summary>
    /// Re-imports each selected image from its recorded origin file. Only where that file is gone
    /// is the user asked for a replacement. Successes and failures are counted.
    /// </summary>
    private void PerformReimportFromSameLocation()
    {
        if (thumbnailListView.SelectedItems.Count > 0)
        {
            using (new WaitCursor(this))
            {
                // The counters feed the result dialog, and itemsRenew collects the items to redraw
                // after the loop.
                var countOk = 0;
                var countError = 0;
                var itemsRenew =
                    new List<ImageListViewItem>();
                foreach (var item in thumbnailListView
                             .SelectedItems)
                {
                    var assetImage =
                        (WebImageAsset)item.Tag;
                    using (AppHost.MainHost.Instance
                               .Project.AccessControlCentral
                               .Check(
                                   AccessOperation.Edit,
                                   assetImage))
                    {
                        // When the original source file still exists it is re-imported directly;
                        // otherwise the user is asked for a replacement file, one dialog per
                        // missing file.
                        if (assetImage.DoesFileExist(ImageFileVersion
                                   .Origin))
                        {
                            // ReImport reads the origin file into the asset with
                            // StoreInformation.All, and Store then saves the asset.
                            WebImageAssetImportController
                                .ReImport(StoreInformation
                                        .All,
                                    assetImage,
                                    new ZlpFileInfo(
                                        assetImage.GetFilePath(ImageFileVersion
                                            .Origin)));
                            assetImage.Store();
                            itemsRenew.Add(item);
                            countOk++;
                        }
                        else
                        {
                            var paths =
                                AssetManagementImagesUIHelper
                                    .BrowseForFiles(
                                        new GenericSelection.GenericImageSelectionParameters
                                        {
                                            InitialFilePath =
                                                assetImage
                                                    .GetFilePath(ImageFileVersion
                                                        .Origin),
                                            AutoImportAsNewAssets =
                                                false,
                                            MultiSelect =
                                                false,
                                            AllowSvg =
                                                AppHost
                                                    .MainHost
                                                    .Instance.Project
                                                    .GetLayout()
                                                    .Configuration
                                                    .AllowSvg
                                        });
                            // A cancelled dialog or a chosen path that no longer exists counts as
                            // an error, and the asset stays unchanged.
                            if (paths
                                    is
                                    {
                                        // Matches only a non-null array with at least one entry.
                                        // Only the first selected path is used.
                                        Length: > 0
                                    } &&
                                paths[0]
                                    .SelectedFilePath
                                    .Exists)
                            {
                                WebImageAssetImportController
                                    .ReImport(StoreInformation
                                            .All,
                                        assetImage,
                                        paths[0]
                                            .SelectedFilePath);
                                assetImage.Store();
                                itemsRenew.Add(item);
                                countOk++;
                            }
                            else
                            {
                                countError++;
                            }
                        }
                    }
                }

                // The result dialog appears only when at least one image failed; when all succeed,
                // nothing is shown.
                if (countError > 0)
                    using (var form =
                           new ReImportResultForm())
                    {
                        // Shows how many images succeeded and how many failed. For example, 3
                        // selected images where 1 dialog was cancelled show 2 and 1.
                        form.Initialize(countOk,
                            countError);
                        form.ShowDialog(this);
                    }

                // List items are refreshed only after all imports and the result dialog, and only
                // for images that were re-imported.
                foreach (var item in itemsRenew)
                {
                    // Each re-imported item is redrawn from its asset, so its new thumbnail and
                    // data appear.
                    var assetImage =
                        (WebImageAsset)item.Tag;
                    CoreImageAssetListControl
                        .UpdateImageAssetToListViewSimple(
                            item,
                            assetImage);
                    item.Update();
                }

                // The list is refreshed once after all items are updated, and then the host
                // rebuilds its preview.
                thumbnailListView.Refresh();
                notifyNeedUpdatePreview();
            }
        }
    }

    /// <summary>
    /// Works like the same-location re-import, except that the user picks a replacement file for
    /// every selected image, even when its origin file still exists.
    /// </summary>
    private void PerformReimportFromOtherLocation()
    {
        if (thumbnailListView.SelectedItems.Count > 0)
        {
            using (new WaitCursor(this))
            {
                var countOk = 0;
                var countError = 0;
                var itemsRenew =
                    new List<ImageListViewItem>();
                foreach (var item in thumbnailListView
                             .SelectedItems)
                {
                    var assetImage =
                        (WebImageAsset)item.Tag;
                    using (AppHost.MainHost.Instance
                               .Project.AccessControlCentral
                               .Check(
                                   AccessOperation.Edit,
                                   assetImage))
                    {
                        // One file dialog is opened for each selected image, in selection order.
                        var paths =
                            AssetManagementImagesUIHelper
                                .BrowseForFiles(
                                    new GenericSelection.GenericImageSelectionParameters
                                    {
                                        InitialFilePath =
                                            assetImage.GetFilePath(ImageFileVersion
                                                .Origin),
                                        MultiSelect = false,
                                        AutoImportAsNewAssets =
                                            false,
                                        AllowSvg =
                                            AppHost
                                                .MainHost
                                                .Instance.Project
                                                .GetLayout()
                                                .Configuration.AllowSvg
                                    });
                        // A cancelled dialog or a missing file counts as an error, and that asset
                        // is left unchanged.
                        if (paths is
                                {
                                    Length: > 0
                                } &&
                            paths[0].SelectedFilePath
                                .Exists)
                        {
                            WebImageAssetImportController
                                .ReImport(StoreInformation
                                        .All, assetImage,
                                    paths[0]
                                        .SelectedFilePath);
                            assetImage.Store();
                            itemsRenew.Add(item);
                            countOk++;
                        }
                        else
                        {
                            countError++;
                        }
                    }
                }

                // When every image was replaced, no summary is shown.
                if (countError > 0)
                    using (var form =
                           new ReImportResultForm())
                    {
                        form.Initialize(countOk,
                            countError);
                        form.ShowDialog(this);
                    }

                // Only images that were replaced are redrawn.
                foreach (var item in itemsRenew)
                {
                    var assetImage =
                        (WebImageAsset)item.Tag;
                    CoreImageAssetListControl
                        .UpdateImageAssetToListViewSimple(
                            item,
                            assetImage);
                    item.Update();
                }

                thumbnailListView.Refresh();
                notifyNeedUpdatePreview();
            }
        }
    }

    /// <summary>
    /// Raises NeedUpdatePreview if a handler is attached. The host answers by rebuilding its
    /// preview from the current selection.
    /// </summary>
    private void notifyNeedUpdatePreview()
    {
        NeedUpdatePreview?.Invoke(this,
            EventArgs.Empty);
    }

    /// <summary>
    /// Raised after rotating, resizing, editing and re-importing change image files.
    /// </summary>
    public event EventHandler NeedUpdatePreview;

    /// <summary>
    /// The host calls this when the album tree selection changes. The new album may be null.
    /// </summary>
    public void NotifyAlbumChanged(
        WebAssetCategory selectedAlbum)
    {
        // The outgoing album is remembered before the new one is set so that ReloadGrid can
        // compare the two IDs and skip a reload when the same album is chosen again.
        _previousSelectedAssetCategory =
            thumbnailListView.SelectedAssetCategory;
        thumbnailListView.SelectedAssetCategory =
            selectedAlbum;
        // The reload is not forced, so choosing the album already shown leaves the list as it is.
        ReloadGrid(false);
        PerformUpdateUI(null);
        // The first item is selected only after the reload, so the list is never left with a stale
        // selection from the previous album; an empty album selects nothing.
        if (thumbnailListView.Items.Count > 0)
            thumbnailListView.Items[0].Selected = true;
    }


    /// <summary>
    /// For example, with force false, a previous album ID of 7 and a current ID of 7 reload
    /// nothing. A current ID of 9 reloads, and force true reloads in both cases.
    /// </summary>
    public void ReloadGrid(bool force)
    {
        // The reload is skipped only when not forced and both the current and the previously
        // selected album are set and share an ID; a null on either side always reloads, so the
        // first album shown after load is never skipped.
        if (!(!force &&
              thumbnailListView
                  .SelectedAssetCategory !=
              null &&
              _previousSelectedAssetCategory !=
              null &&
              _previousSelectedAssetCategory.ID ==
              thumbnailListView
                  .SelectedAssetCategory.ID))
        {
            // Fills the list from the current album. The button refresh that follows is needed
            // because the item count and selection may have changed.
            thumbnailListView.Reload(
                thumbnailListView.SelectedAssetCategory);
            PerformUpdateUI(null);
        }
    }

    /// <summary>
    /// Button states are recalculated before SelectedImageChanged is raised. The host answers that
    /// event by rebuilding its preview.
    /// </summary>
    private void thumbnailListView_SelectionChanged(
        object sender, EventArgs e)
    {
        PerformUpdateUI(null);
        SelectedImageChanged?.Invoke(this,
            EventArgs.Empty);
    }

    private void propertiesContextToolStripMenuItem_Click(
        object sender,
        ItemClickEventArgs e)
    {
        PerformProperties();
    }

    private void openContextToolStripMenuItem_Click(
        object sender,
        ItemClickEventArgs e)
    {
        PerformOpenExternally();
    }

    private void buttonShowReferences_ItemClick(
        object sender, ItemClickEventArgs e)
    {
        PerformShowReferences();
    }

    private void deleteContextToolStripMenuItem_Click(
        object sender, ItemClickEventArgs e)
    {
        PerformDelete();
    }

    private void moveContextToolStripMenuItem_Click(
        object sender,
        ItemClickEventArgs e)
    {
        PerformMoveToOtherAlbum();
    }

    /// <summary>
    /// The host carries out the import. Without a handler this command does nothing.
    /// </summary>
    private void importContextToolStripMenuItem_Click(
        object sender,
        ItemClickEventArgs e)
    {
        NeedPerformImport?.Invoke(this, EventArgs.Empty);
    }

    private void reimportFromOtherLocationContextToolStripMenuItem_Click(
        object sender, ItemClickEventArgs e)
    {
        PerformReimportFromOtherLocation();
    }

    private void reimportFromSameLocationContextToolStripMenuItem_Click(
        object sender, ItemClickEventArgs e)
    {
        PerformReimportFromSameLocation();
    }

    private void exportToolStripMenuItem_Click(
        object sender,
        ItemClickEventArgs e)
    {
        PerformExport();
    }

    /// <summary>
    /// Raised, with empty arguments, when the import command is used.
    /// </summary>
    public event EventHandler NeedPerformImport;
    /// <summary>
    /// Asked in DoUpdateUI. A handler sets Cancel to true to disable the import button.
    /// </summary>
    public event CancelEventHandler NeedCanImport;

    private void ImageListControl_Load(object sender,
        EventArgs e)
    {
        if (!DesignModeHelper.IsDesignMode)
        {
            // Column widths are saved when the host form closes; a control with no form at load
            // time never saves them.
            var form = FindForm();
            // The Closing subscription is what saves the column widths.
            if (form != null)
                form.Closing +=
                    form_Closing;
            // The stored view is restored at load, with thumbnails as the default.
            _viewInfoController.RestoreViewInfo(
                null,
                ViewInfoMode.Thumbnails);
        }
    }

    /// <summary>
    /// Writes the column widths of the inner list when the host form closes.
    /// </summary>
    private void form_Closing(object sender,
        CancelEventArgs e)
    {
        thumbnailListView.SaveColumnWidths();
    }

    /// <summary>
    /// Switches the inner list to detailed thumbnails through the view controller.
    /// </summary>
    private void viewThumbnailsDetailsToolStripMenuItem_Click(
        object sender, ItemClickEventArgs e)
    {
        _viewInfoController.ApplyViewInfo(
            ViewInfoMode.ThumbnailsDetails);
    }

    private void viewThumbnailsToolStripMenuItem_Click(
        object sender, ItemClickEventArgs e)
    {
        _viewInfoController.ApplyViewInfo(
            ViewInfoMode.Thumbnails);
    }

    private void viewListToolStripMenuItem_Click(
        object sender, ItemClickEventArgs e)
    {
        _viewInfoController.ApplyViewInfo(
            ViewInfoMode.List);
    }

    /// <summary>
    /// The host's view menu calls these. They pass null sender and arguments to the click handlers,
    /// which do not read them.
    /// </summary>
    public void SetThumbnailsModeDetails()
    {
        // These setters do nothing while the view menu is syncing its check marks, so setting
        // Checked cannot re-apply the view mode.
        if (!_ignoreCheckChanged) viewThumbnailsDetailsToolStripMenuItem_Click(null, null);
    }
    public void SetThumbnailsMode()
    {
        if (!_ignoreCheckChanged) viewThumbnailsToolStripMenuItem_Click(null, null);
    }
    public void SetListMode()
    {
        if (!_ignoreCheckChanged) viewListToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Runs when this control's own view submenu opens, so the check marks show the active mode.
    /// </summary>
    private void viewBarSubItem_Popup(object sender,
        EventArgs e)
    {
        // The flag is reset in finally, so an exception while syncing cannot leave the Set…Mode
        // methods disabled.
        _ignoreCheckChanged = true;
        try
        {
            thumbnailsDetailsBarItem.Checked =
                IsThumbnailsModeDetails;
            thumbnailsBarItem.Checked =
                IsThumbnailsMode;
            // detailsBarItem carries the list caption and is checked from IsListMode.
            detailsBarItem.Checked = IsListMode;
        }
        finally
        {
            _ignoreCheckChanged = false;
        }
    }

    private void thumbnailListView_DragDrop(object sender,
        DragEventArgs e)
    {
        // After a drag reorder the new item order is written as order positions synchronously, so
        // the positions are stored before the drop handler returns.
        thumbnailListView
            .EnsureItemsOrderPositionsSet(
                new ZetaAsync
                    .OrderPositionStoreInformation
                {
                    AsynchronousMode = ZetaAsync.AsynchronousMode.False,
                    StoreInformation =
                        StoreInformation.All
                });
    }

    private void rotateClockwise90ToolStripMenuItem_Click(
        object sender, ItemClickEventArgs e)
    {
        PerformRotateClockwise();
    }

    private void rotateAnticlockwise90ToolStripMenuItem_Click(
        object sender, ItemClickEventArgs e)
    {
        PerformRotateAnticlockwise();
    }

    /// <summary>
    /// The selection is cleared first, so an ID not found in the list leaves nothing selected; only
    /// the first match is selected.
    /// </summary>
    public void SelectImage(int imageAssetID)
    {
        // Selection is cleared before the search, so at most one item ends up selected.
        thumbnailListView.ClearSelection();
        foreach (var item in thumbnailListView
                     .Items)
        {
            var assetImage =
                (WebImageAsset)item.Tag;
            // Items are matched by asset ID. The Tag is cast without a type check.
            if (assetImage.ID == imageAssetID)
            {
                // Focus and Select give the list keyboard focus, so the matched item shows as the
                // active selection.
                thumbnailListView.Focus();
                thumbnailListView.Select();
                item.Selected = true;
                item.Focused = true;
                // Scrolls the list so the matched item is visible.
                thumbnailListView.EnsureVisible(
                    item.Index);
                break;
            }
        }
    }

    /// <summary>
    /// Sorts the images of the shown album by their visual output file name without prefix,
    /// ignoring case, and writes that order as positions. It does nothing with fewer than two items
    /// or with no album.
    /// </summary>
    private void OrderByNameInCode(bool ascending)
    {
        if (thumbnailListView.Items.Count > 1 &&
            thumbnailListView.SelectedAssetCategory !=
            null)
            using (new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                // Pending edits are stored and waited for before the assets are read back, so the
                // sort sees the latest names and positions rather than older stored values.
                Commit(true);
                // The assets are read from the project's asset manager by album ID, not taken from
                // the list items, so the sort covers the stored album content.
                var webAssets = AppHost.MainHost
                    .Instance.Project.AssetManager
                    .GetImageAssetsByCategoryID(
                        thumbnailListView
                            .SelectedAssetCategory
                            .ID);
                if (webAssets.Count > 1)
                {
                    // The comparison is negated for descending order; for example, names "a" and
                    // "b" compare as -1 ascending and as +1 descending, so "b" comes first.
                    webAssets.Sort((x, y) =>
                        x.GetVisualOutputFileNameWithoutPrefix()
                            .CompareNoCase(
                                y.GetVisualOutputFileNameWithoutPrefix()) *
                        (ascending ? 1 : -1));
                    // Positions are renumbered from 0 in sorted order, and only assets whose
                    // position actually changes are stored, so a list already in order writes
                    // nothing.
                    for (var i = 0; i < webAssets.Count; i++)
                    {
                        var webAsset = webAssets[i];
                        // For example, stored positions b=0, a=1 and c=2 sorted ascending give a,
                        // b, c. Then "a" goes from 1 to 0 and "b" from 0 to 1, and both are
                        // stored, while "c" stays at 2 and is not stored.
                        if (webAsset.OrderPosition != i)
                        {
                            webAsset.OrderPosition = i;
                            webAsset.Store();
                        }
                    }

                    // The list is reloaded from the store so that it shows the new positions
                    // instead of the old item order.
                    thumbnailListView.Reload(
                        thumbnailListView
                            .SelectedAssetCategory);
                }
            }
    }

    /// <summary>
    /// Scales the first selected image through the editing controller. The item, the list and the
    /// host preview are refreshed only when the call returns true.
    /// </summary>
    private void PerformResize()
    {
        var item = thumbnailListView.SelectedItems[0];
        var webAsset = (WebImageAsset)item.Tag;
        if (Other.AssetManagementImagesUIEditingController.ScaleImage(webAsset))
        {
            CoreImageAssetListControl
                .UpdateImageAssetToListViewSimple(item,
                    webAsset);
            item.Update();
            thumbnailListView.Refresh();
            notifyNeedUpdatePreview();
        }
    }
    /// <summary>
    /// Opens the image editor for the first selected image. A true result refreshes the item, the
    /// list and the host preview.
    /// </summary>
    private void PerformEditImage()
    {
        var item = thumbnailListView.SelectedItems[0];
        var webAsset = (WebImageAsset)item.Tag;
        if (Other.AssetManagementImagesUIEditingController.EditImage(webAsset))
        {
            CoreImageAssetListControl.UpdateImageAssetToListViewSimple(item,
                webAsset);
            item.Update();
            thumbnailListView.Refresh();
            notifyNeedUpdatePreview();
        }
    }

    private void editImageToolStripMenuItem_Click(
        object sender, ItemClickEventArgs e)
    {
        PerformEditImage();
    }

    /// <summary>
    /// Errors from the thumbnail cache are only logged.
    /// </summary>
    private void thumbnailListView_CacheError(object sender,
        CacheErrorEventArgs e)
    {
        LogCentral.Current.Error(e.Error);
    }

    private void copyToAlbumToolStripMenuItem_Click(
        object sender,
        ItemClickEventArgs e)
    {
        PerformCopyToOtherAlbum();
    }

    private void buttonResizeImage_ItemClick(object sender,
        ItemClickEventArgs e)
    {
        PerformResize();
    }

    private void thumbnailListView_MouseClick(object sender,
        MouseEventArgs e)
    {
        // A right click opens the context menu at the mouse position, but only while
        // CanShowEditContextMenu is set.
        if (e.Button == MouseButtons.Right &&
            CanShowEditContextMenu)
            popupMenu.ShowPopup(MousePosition);
    }

    /// <summary>
    /// Takes the album tree whose item count decides whether move and copy to another album are
    /// offered; before this call those actions stay hidden.
    /// </summary>
    public void Initialize(
        AlbumTreeControl albumListView)
    {
        // Kept for CanMoveToOtherAlbum and CanCopyToOtherAlbum, which read its item count.
        _albumList = albumListView;
    }

    private void buttonCopyImage_ItemClick(object sender,
        ItemClickEventArgs e)
    {
        PerformCopyImageToClipboard();
    }

    private void buttonCopyFilePath_ItemClick(
        object sender, ItemClickEventArgs e)
    {
        PerformCopyImageFilePath();
    }

    private void buttonCopyObjectID_ItemClick(
        object sender, ItemClickEventArgs e)
    {
        PerformCopyImageObjectID();
    }

    /// <summary>
    /// The hover menu icon opens the same context menu, at the screen position the list reports.
    /// </summary>
    private void thumbnailListView_NeedShowHoverMenu(
        object sender,
        NeedShowHoverMenuEventArgs e)
    {
        popupMenu.ShowPopup(e.ScreenPosition);
    }


    /// <summary>
    /// Button states are refreshed right before the context menu opens, so they match the current
    /// selection.
    /// </summary>
    private void PopupMenu_BeforePopup(object sender,
        CancelEventArgs e)
    {
        // The enabled states are recalculated before the menu is shown.
        PerformUpdateUI(null);
    }

    /// <summary>
    /// The inner list. Each item's Tag holds its WebImageAsset, and every action here reads the
    /// asset back by casting the Tag.
    /// </summary>
    private CoreImageAssetListControl thumbnailListView;
    private MyBarManager barManager1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem buttonImageProperties;
    private BarButtonItem buttonEditImage;
    private BarButtonItem buttonResizeImage;
    private BarButtonItem buttonOpenExternally;
    private BarButtonItem buttonRotateClockwise90;
    private BarButtonItem buttonRotateAntiClockwise90;
    private BarButtonItem buttonDelete;
    private BarButtonItem buttonMoveToAlbum;
    private BarButtonItem buttonCopyToAlbum;
    private BarSubItem buttonMore;
    private BarButtonItem barButtonItem12;
    private MyPopupMenu popupMenu;
    private BarButtonItem buttonShowReferences;
    private BarButtonItem buttonImport;
    private BarButtonItem buttonReimportFromOtherLocation;
    private BarButtonItem buttonReimportFromSameLocation;
    private BarButtonItem buttonExport;
    private BarSubItem buttonView;
    private BarCheckItem thumbnailsDetailsBarItem;
    private BarCheckItem thumbnailsBarItem;
    private BarCheckItem detailsBarItem;
    private BarButtonItem barButtonItem18;
    private BarButtonItem buttonCopyImage;
    private BarButtonItem buttonCopyFilePath;
    private BarButtonItem buttonCopyObjectID;
    /// <summary>
    /// Container for the components built in InitializeComponent, such as barManager1 and
    /// popupMenu. Dispose releases it.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Releases the container only when disposing is true, and then lets the base class clean up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the inner list, the bar manager with all button items, the More and View submenus and
    /// the context menu, and connects their handlers. The context menu holds the editing, resizing,
    /// properties, open, rotation, delete, move, copy and More entries. The Load handler is
    /// attached after all items exist.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(ImageListControl));
        thumbnailListView = new CoreImageAssetListControl();
        barManager1 = new MyBarManager(components);
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        buttonImageProperties = new BarButtonItem();
        buttonEditImage = new BarButtonItem();
        buttonResizeImage = new BarButtonItem();
        buttonOpenExternally = new BarButtonItem();
        buttonRotateClockwise90 = new BarButtonItem();
        buttonRotateAntiClockwise90 = new BarButtonItem();
        buttonDelete = new BarButtonItem();
        buttonMoveToAlbum = new BarButtonItem();
        buttonCopyToAlbum = new BarButtonItem();
        buttonMore = new BarSubItem();
        buttonShowReferences = new BarButtonItem();
        buttonReimportFromOtherLocation = new BarButtonItem();
        buttonReimportFromSameLocation = new BarButtonItem();
        buttonCopyImage = new BarButtonItem();
        buttonCopyFilePath = new BarButtonItem();
        buttonCopyObjectID = new BarButtonItem();
        buttonExport = new BarButtonItem();
        barButtonItem12 = new BarButtonItem();
        buttonView = new BarSubItem();
        thumbnailsBarItem = new BarCheckItem();
        thumbnailsDetailsBarItem = new BarCheckItem();
        detailsBarItem = new BarCheckItem();
        buttonImport = new BarButtonItem();
        barButtonItem18 = new BarButtonItem();
        popupMenu = new MyPopupMenu(components);
        ((ISupportInitialize)barManager1).BeginInit();
        ((ISupportInitialize)popupMenu).BeginInit();
        SuspendLayout();
        // 
        // thumbnailListView
        // 
        thumbnailListView.AllowColumnClick = false;
        thumbnailListView.AllowDrag = true;
        thumbnailListView.AllowDrop = true;
        thumbnailListView.BorderStyle = BorderStyle.None;
        thumbnailListView.Colors = new Manina.Windows.Forms.ImageListViewColor(
            resources.GetString("thumbnailListView.Colors"));
        thumbnailListView.ColumnHeaderFont = new Font("Microsoft Sans Serif", 8.25F);
        thumbnailListView.Dock = DockStyle.Fill;
        thumbnailListView.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
        thumbnailListView.GroupHeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
        thumbnailListView.IsOnHoverMenu = false;
        thumbnailListView.Location = new Point(0, 0);
        thumbnailListView.Name = "thumbnailListView";
        thumbnailListView.PersistentCacheDirectory = "";
        thumbnailListView.PersistentCacheSize = 100L;
        thumbnailListView.SelectedAssetCategory = null;
        thumbnailListView.ShellIconFallback = false;
        thumbnailListView.Size = new Size(202, 420);
        thumbnailListView.TabIndex = 3;
        thumbnailListView.ThumbnailSize = new Size(200, 150);
        thumbnailListView.WantHoverMenuIcon = true;
        thumbnailListView.NeedShowHoverMenu += thumbnailListView_NeedShowHoverMenu;
        thumbnailListView.CacheError += thumbnailListView_CacheError;
        thumbnailListView.SelectionChanged += thumbnailListView_SelectionChanged;
        thumbnailListView.DragDrop += thumbnailListView_DragDrop;
        thumbnailListView.MouseClick += thumbnailListView_MouseClick;
        // 
        // barManager1
        // 
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new BarItem[]
        {
            buttonImageProperties,
            buttonEditImage,
            buttonResizeImage,
            buttonOpenExternally,
            buttonRotateClockwise90,
            buttonRotateAntiClockwise90,
            buttonDelete,
            buttonMoveToAlbum,
            buttonCopyToAlbum,
            buttonMore,
            barButtonItem12,
            buttonView,
            buttonShowReferences,
            buttonImport,
            buttonReimportFromOtherLocation,
            buttonReimportFromSameLocation,
            buttonExport,
            barButtonItem18,
            thumbnailsDetailsBarItem,
            thumbnailsBarItem,
            detailsBarItem,
            buttonCopyImage,
            buttonCopyFilePath,
            buttonCopyObjectID
        });
        barManager1.MaxItemId = 31;
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new Point(0, 0);
        barDockControlTop.Manager = barManager1;
        barDockControlTop.Size = new Size(202, 0);
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new Point(0, 420);
        barDockControlBottom.Manager = barManager1;
        barDockControlBottom.Size = new Size(202, 0);
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new Point(0, 0);
        barDockControlLeft.Manager = barManager1;
        barDockControlLeft.Size = new Size(0, 420);
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new Point(202, 0);
        barDockControlRight.Manager = barManager1;
        barDockControlRight.Size = new Size(0, 420);
        // 
        // buttonImageProperties
        // 
        buttonImageProperties.Caption = "Eigenschaften";
        buttonImageProperties.Id = 0;
        buttonImageProperties.Name = "buttonImageProperties";
        buttonImageProperties.ItemClick += propertiesContextToolStripMenuItem_Click;
        // 
        // buttonEditImage
        // 
        buttonEditImage.Caption = "Bearbeiten";
        buttonEditImage.Id = 1;
        buttonEditImage.ImageOptions.SvgImage =
            (SvgImage)resources.GetObject("buttonEditImage.ImageOptions.SvgImage");
        buttonEditImage.Name = "buttonEditImage";
        buttonEditImage.ItemClick += editImageToolStripMenuItem_Click;
        // 
        // buttonResizeImage
        // 
        buttonResizeImage.Caption = "Größe ändern";
        buttonResizeImage.Id = 2;
        buttonResizeImage.ImageOptions.SvgImage =
            (SvgImage)resources.GetObject("buttonResizeImage.ImageOptions.SvgImage");
        buttonResizeImage.Name = "buttonResizeImage";
        buttonResizeImage.ItemClick += buttonResizeImage_ItemClick;
        // 
        // buttonOpenExternally
        // 
        buttonOpenExternally.Caption = "In externer Vorschau öffnen";
        buttonOpenExternally.Id = 3;
        buttonOpenExternally.Name = "buttonOpenExternally";
        buttonOpenExternally.ItemClick += openContextToolStripMenuItem_Click;
        // 
        // buttonRotateClockwise90
        // 
        buttonRotateClockwise90.Caption = "Drehen +90°";
        buttonRotateClockwise90.Id = 6;
        buttonRotateClockwise90.ImageOptions.SvgImage =
            (SvgImage)resources.GetObject("buttonRotateClockwise90.ImageOptions.SvgImage");
        buttonRotateClockwise90.Name = "buttonRotateClockwise90";
        buttonRotateClockwise90.ItemClick += rotateClockwise90ToolStripMenuItem_Click;
        // 
        // buttonRotateAntiClockwise90
        // 
        buttonRotateAntiClockwise90.Caption = "Drehen -90°";
        buttonRotateAntiClockwise90.Id = 7;
        buttonRotateAntiClockwise90.ImageOptions.SvgImage =
            (SvgImage)resources.GetObject("buttonRotateAntiClockwise90.ImageOptions.SvgImage");
        buttonRotateAntiClockwise90.Name = "buttonRotateAntiClockwise90";
        buttonRotateAntiClockwise90.ItemClick += rotateAnticlockwise90ToolStripMenuItem_Click;
        // 
        // buttonDelete
        // 
        buttonDelete.Caption = "Löschen";
        buttonDelete.Id = 8;
        buttonDelete.Name = "buttonDelete";
        buttonDelete.ItemClick += deleteContextToolStripMenuItem_Click;
        // 
        // buttonMoveToAlbum
        // 
        buttonMoveToAlbum.Caption = "In Album verschieben";
        buttonMoveToAlbum.Id = 9;
        buttonMoveToAlbum.Name = "buttonMoveToAlbum";
        buttonMoveToAlbum.ItemClick += moveContextToolStripMenuItem_Click;
        // 
        // buttonCopyToAlbum
        // 
        buttonCopyToAlbum.Caption = "In Album kopieren";
        buttonCopyToAlbum.Id = 10;
        buttonCopyToAlbum.Name = "buttonCopyToAlbum";
        buttonCopyToAlbum.ItemClick += copyToAlbumToolStripMenuItem_Click;
        // 
        // buttonMore
        // 
        buttonMore.Caption = "Mehr        ";
        buttonMore.Id = 11;
        buttonMore.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(buttonShowReferences),
            new LinkPersistInfo(buttonReimportFromOtherLocation, true),
            new LinkPersistInfo(buttonReimportFromSameLocation),
            new LinkPersistInfo(buttonCopyImage, true),
            new LinkPersistInfo(buttonCopyFilePath),
            new LinkPersistInfo(buttonCopyObjectID),
            new LinkPersistInfo(buttonExport, true)
        });
        buttonMore.Name = "buttonMore";
        // 
        // buttonShowReferences
        // 
        buttonShowReferences.Caption = "Wo wird das Bild verwendet?";
        buttonShowReferences.Id = 14;
        buttonShowReferences.Name = "buttonShowReferences";
        buttonShowReferences.ItemClick += buttonShowReferences_ItemClick;
        // 
        // buttonReimportFromOtherLocation
        // 
        buttonReimportFromOtherLocation.Caption = "Mit anderem Bild überschreiben";
        buttonReimportFromOtherLocation.Id = 16;
        buttonReimportFromOtherLocation.Name = "buttonReimportFromOtherLocation";
        buttonReimportFromOtherLocation.ItemClick += reimportFromOtherLocationContextToolStripMenuItem_Click;
        // 
        // buttonReimportFromSameLocation
        // 
        buttonReimportFromSameLocation.Caption = "Mit Ursprungsbild überschreiben";
        buttonReimportFromSameLocation.Id = 17;
        buttonReimportFromSameLocation.Name = "buttonReimportFromSameLocation";
        buttonReimportFromSameLocation.ItemClick += reimportFromSameLocationContextToolStripMenuItem_Click;
        // 
        // buttonCopyImage
        // 
        buttonCopyImage.Caption = "Bild kopieren";
        buttonCopyImage.Id = 27;
        buttonCopyImage.Name = "buttonCopyImage";
        buttonCopyImage.ItemClick += buttonCopyImage_ItemClick;
        // 
        // buttonCopyFilePath
        // 
        buttonCopyFilePath.Caption = "Dateipfad kopieren";
        buttonCopyFilePath.Id = 28;
        buttonCopyFilePath.Name = "buttonCopyFilePath";
        buttonCopyFilePath.ItemClick += buttonCopyFilePath_ItemClick;
        // 
        // buttonCopyObjectID
        // 
        buttonCopyObjectID.Caption = "Objekt-ID kopieren";
        buttonCopyObjectID.Id = 29;
        buttonCopyObjectID.Name = "buttonCopyObjectID";
        buttonCopyObjectID.ItemClick += buttonCopyObjectID_ItemClick;
        // 
        // buttonExport
        // 
        buttonExport.Caption = "Exportieren";
        buttonExport.Id = 18;
        buttonExport.Name = "buttonExport";
        buttonExport.ItemClick += exportToolStripMenuItem_Click;
        // 
        // barButtonItem12
        // 
        barButtonItem12.Caption = "View";
        barButtonItem12.Id = 12;
        barButtonItem12.Name = "barButtonItem12";
        // 
        // buttonView
        // 
        buttonView.Caption = "Ansicht    ";
        buttonView.Id = 13;
        buttonView.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(thumbnailsBarItem),
            new LinkPersistInfo(thumbnailsDetailsBarItem),
            new LinkPersistInfo(detailsBarItem)
        });
        buttonView.Name = "buttonView";
        buttonView.Popup += viewBarSubItem_Popup;
        // 
        // thumbnailsBarItem
        // 
        thumbnailsBarItem.Caption = "Miniaturansicht";
        thumbnailsBarItem.Id = 24;
        thumbnailsBarItem.Name = "thumbnailsBarItem";
        thumbnailsBarItem.ItemClick += viewThumbnailsToolStripMenuItem_Click;
        // 
        // thumbnailsDetailsBarItem
        // 
        thumbnailsDetailsBarItem.Caption = "Miniaturansicht mit Details";
        thumbnailsDetailsBarItem.Id = 23;
        thumbnailsDetailsBarItem.Name = "thumbnailsDetailsBarItem";
        thumbnailsDetailsBarItem.ItemClick += viewThumbnailsDetailsToolStripMenuItem_Click;
        // 
        // detailsBarItem
        // 
        detailsBarItem.Caption = "Liste";
        detailsBarItem.Id = 26;
        detailsBarItem.Name = "detailsBarItem";
        detailsBarItem.ItemClick += viewListToolStripMenuItem_Click;
        // 
        // buttonImport
        // 
        buttonImport.Caption = "Importieren";
        buttonImport.Id = 15;
        buttonImport.Name = "buttonImport";
        buttonImport.ItemClick += importContextToolStripMenuItem_Click;
        // 
        // barButtonItem18
        // 
        barButtonItem18.Caption = "barButtonItem18";
        barButtonItem18.Id = 19;
        barButtonItem18.Name = "barButtonItem18";
        // 
        // popupMenu
        // 
        popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(buttonEditImage),
            new LinkPersistInfo(buttonResizeImage),
            new LinkPersistInfo(buttonImageProperties, true),
            new LinkPersistInfo(buttonOpenExternally),
            new LinkPersistInfo(buttonRotateClockwise90, true),
            new LinkPersistInfo(buttonRotateAntiClockwise90),
            new LinkPersistInfo(buttonDelete, true),
            new LinkPersistInfo(buttonMoveToAlbum, true),
            new LinkPersistInfo(buttonCopyToAlbum),
            new LinkPersistInfo(buttonMore, true)
        });
        popupMenu.Manager = barManager1;
        popupMenu.Name = "popupMenu";
        popupMenu.BeforePopup += PopupMenu_BeforePopup;
        // 
        // ImageListControl
        // 
        Appearance.BackColor = Color.FromArgb(250, 250, 250);
        Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(54, 59, 67);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(thumbnailListView);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ImageListControl";
        Size = new Size(202, 420);
        Load += ImageListControl_Load;
        ((ISupportInitialize)barManager1).EndInit();
        ((ISupportInitialize)popupMenu).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
