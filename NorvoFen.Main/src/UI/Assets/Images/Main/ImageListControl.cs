/*
 * Shows the image assets of one album in an ImageListView with a toolbar and popup menu, and runs
 * the commands on them: properties, resize, edit, rotate, move, copy, delete, export, reimport and
 * reorder. Each list item keeps its WebImageAsset in Tag, so commands read the selection, change
 * the asset or its file, and either store it at once or mark it NeedUpdate for Commit to store
 * later on the thread pool. Album changes flow through NotifyAlbumChanged, ReloadGrid and reload,
 * which commits pending edits, rebuilds the items and then runs the selection handler so
 * DoUpdateUI recomputes every button from the Can... properties. Initialize must hand over the
 * album list before any UI update with a selection, because the move and copy checks read its item
 * count. View settings are restored on Load, saved on every change and kept in _viewInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraBars;

using NorvoFen.Main.UI.Assets.Images.GraphicalEditing;
using NorvoFen.Main.UI.Assets.Images.Main.Core;
using NorvoFen.Main.UI.Assets.Images.Other;

using Manina.Windows.Forms;
using Manina.Windows.Forms.ImageListViewRenderers;

using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Sorting;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Buttons;
using Zeta.EnterpriseLibrary.Logging;

using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Controller;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Tools;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using ZetaLongPaths;
using Zeta.EnterpriseLibrary.Windows;

namespace NorvoFen.Main.UI.Assets.Images.Main
{
  /// <summary>
  /// Manages an image list (ImageListView) and it's associated
  /// toolbar.
  /// </summary>
  public partial class ImageListControl : DevExpressXtraUserControlBase
  {
    #region Attributes
    /// <summary>
    /// Only CanSelectAll and CanSelectInvert read this mode; setting it has no other effect.
    /// </summary>
    private AssetSelectionMode _selectionMode;
    /// <summary>
    /// While true, the public Set...Mode methods do nothing; viewBarSubItem_Popup raises it around
    /// its Checked assignments so syncing the menu does not re-apply a view.
    /// </summary>
    private bool _ignoreCheckChanged;

    /// <summary>
    /// Album whose images are listed; null means no album, and reload then just clears the list.
    /// </summary>
    private WebAssetCategory _selectedAssetCategory;
    /// <summary>
    /// Album before the last NotifyAlbumChanged; ReloadGrid compares its ID with the current one to
    /// skip reloads of the same album.
    /// </summary>
    private WebAssetCategory _previousSelectedAssetCategory;

    /// <summary>
    /// Reentrancy guard for reload(WebAssetCategory); a reload requested while one is running is
    /// skipped, not queued.
    /// </summary>
    private bool _insideReload;
    /// <summary>
    /// Set by Initialize; CanMoveToOtherAlbum and CanCopyToOtherAlbum read its ItemsCount.
    /// </summary>
    private AlbumListControl _albumList;

    /// <summary>
    /// Filled from the persisted value by restoreViewInfo on Load; reads through the viewInfo
    /// property create a default when it is null.
    /// </summary>
    private ImageListViewInfo _viewInfo;
    /// <summary>
    /// Or we show the normal image list view,
    /// rendering the item as images;
    /// Or we show it normal, having to set a special renderer for this.
    /// </summary>
    private bool _isCurrentRendererTilesRenderer;
    #endregion

    #region Contruction and Destruction
    /// <summary>
    /// The list settings below run after InitializeComponent, so they override whatever the
    /// designer set.
    /// </summary>
    public ImageListControl()
    {
      InitializeComponent();

      thumbnailListView.RetryOnError = true;
      thumbnailListView.GroupOrder = System.Windows.Forms.SortOrder.None;
      thumbnailListView.GroupColumn = -1;
    }

    /// <summary>
    /// Must run before DoUpdateUI sees a selection, since CanMoveToOtherAlbum then dereferences
    /// _albumList.
    /// </summary>
    public void Initialize(AlbumListControl albumListView)
    {
      _albumList = albumListView;
    }
    #endregion

    #region Misc
    /// <summary>
    /// Maps each Can... property onto its toolbar button; skipped in the designer, while the host
    /// is exiting, and when UuiController.ShouldProcess rejects the request.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (!DesignMode && !MainHost.Current.IsExiting)
        if (UuiController.ShouldProcess(information))
        {
          base.DoUpdateUI(information);

          // The handler list is copied to a local so it cannot become null between the check and
          // the call; with no subscribers import stays disabled.
          var handlers = NeedCanImport;
          if (handlers == null)
            buttonImport.Enabled = false;
          else
          {
            // All subscribers share one CancelEventArgs starting at false; the Cancel value left
            // after every handler ran decides, so true disables the button.
            var eventArgs = new CancelEventArgs(false);
            handlers(this, eventArgs);
            buttonImport.Enabled = !eventArgs.Cancel;
          }

          buttonImageProperties.Enabled = CanProperties;
          buttonResizeImage.Enabled = CanResize;
          buttonEditImage.Enabled = CanEditImage;

          buttonOpenExternally.Enabled = CanOpenExternally;

          buttonShowReferences.Enabled = CanShowReferences;

          buttonDelete.Enabled = CanDelete;

          // Behaviour:
          // (?) We need to know: how many albums are there in the system at all
          // One album = Can release in this way, because we cannot move in the entire system
          // Otherwise, if more than one album exist, we can reset it.
          buttonMoveToAlbum.Visibility = CanMoveToOtherAlbum ? BarItemVisibility.Always : BarItemVisibility.Never;
          // Copy uses the same rule as move: at least one selected image and more than one album
          // in the album list.
          buttonCopyToAlbum.Visibility = CanCopyToOtherAlbum ? BarItemVisibility.Always : BarItemVisibility.Never;

          buttonReimportFromSameLocation.Enabled = CanReimportFromSameLocation;
          buttonReimportFromOtherLocation.Enabled= CanReimportFromOtherLocation;

          buttonExport.Enabled = CanExport;

          buttonRotateClockwise90.Enabled = CanRotateClockwise;
          buttonRotateAntiClockwise90.Enabled = CanRotateAntiClockwise;
        }
    }
    #endregion




    #region Public Properties
    public AssetSelectionMode SelectionMode
    {
      get { return _selectionMode; }
      set
      {
        _selectionMode = value;
      }
    }
    
    /// <summary>
    /// Count of selected items; every Can... check below is built from this and ItemsCount.
    /// </summary>
    public int SelectedItemsCount { get { return thumbnailListView.SelectedItems.Count; } }
    public int ItemsCount { get { return thumbnailListView.Items.Count; } }

    public bool MultiSelect
    {
      get { return thumbnailListView.MultiSelect; }
      set { thumbnailListView.MultiSelect = value; }
    }
    #endregion

    #region Preset Properties
    /// <summary>
    /// Pure checks on the selection; for example with three images selected CanDelete and CanExport
    /// are true while CanProperties and CanEdit are false.
    /// </summary>
    public bool CanEdit { get { return SelectedItemsCount == 1; } }
    public bool CanProperties { get { return SelectedItemsCount == 1; } }

    public bool CanOpenExternally { get { return SelectedItemsCount == 1; } }
    public bool CanEditExternally { get { return SelectedItemsCount == 1; } }
    public bool CanOrderByNameAscending { get { return ItemsCount > 1; } }
    public bool CanOrderByNameDescending { get { return ItemsCount > 1; } }
    public bool CanDelete { get { return SelectedItemsCount > 0; } }
    /// <summary>
    /// The &amp;&amp; short-circuits, so the album list is only read when something is selected;
    /// with a single album the move button is hidden.
    /// </summary>
    public bool CanMoveToOtherAlbum { get { return SelectedItemsCount > 0 && _albumList.ItemsCount > 1; } }
    public bool CanCopyToOtherAlbum { get { return SelectedItemsCount > 0 && _albumList.ItemsCount > 1; } }
    public bool CanResize { get { return SelectedItemsCount == 1; } }

    public bool CanExport { get { return SelectedItemsCount > 0; } }
    public bool CanReimportFromSameLocation { get { return SelectedItemsCount > 0; } }
    public bool CanReimportFromOtherLocation { get { return SelectedItemsCount > 0; } }
    public bool CanCopyImageFilePath { get { return SelectedItemsCount == 1; } }
    public bool CanCopyImageObjectID { get { return SelectedItemsCount == 1; } }

    public bool CanCopyImageToClipboard { get { return SelectedItemsCount == 1; } }
    public bool CanShowReferences { get { return SelectedItemsCount == 1; } }
    /// <summary>
    /// With one item selected at index 0 it cannot move up; with five items, the one at index 4
    /// cannot move down in the next check.
    /// </summary>
    public bool CanMoveUp { get { return SelectedItemsCount == 1 && ItemsCount > 1 && thumbnailListView.SelectedItems[0].Index > 0; } }
    public bool CanMoveDown { get { return SelectedItemsCount == 1 && ItemsCount > 1 && thumbnailListView.SelectedItems[0].Index < ItemsCount - 1; } }
    public bool CanSelectAll
    {
      get
      {
        // False once everything is already selected, e.g. four items with four selected; other
        // selection modes never allow it.
        return (_selectionMode == AssetSelectionMode.MultiSelect || _selectionMode == AssetSelectionMode.SingleSelect)
          && ItemsCount > 0 && SelectedItemsCount < ItemsCount;
      }
    }
    public bool CanSelectInvert { get { return (_selectionMode == AssetSelectionMode.MultiSelect || _selectionMode == AssetSelectionMode.SingleSelect) && ItemsCount > 0; } }
    public bool CanSelectNone { get { return ItemsCount > 0 && SelectedItemsCount > 0; } }
    public bool CanRotateClockwise { get { return SelectedItemsCount > 0; } }
    public bool CanRotateAntiClockwise { get { return SelectedItemsCount > 0; } }
    public bool CanFlipHorizontally { get { return SelectedItemsCount > 0; } }
    public bool CanFlipVertically { get { return SelectedItemsCount > 0; } }

    /// <summary>
    /// Builds a new array on every call, casting each selected item's Tag; a Tag of another type
    /// throws InvalidCastException.
    /// </summary>
    public WebImageAsset[] SelectedImages
    {
      get
      {
        var assets = new List<WebImageAsset>();

        foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
          assets.Add((WebImageAsset)item.Tag);

        return assets.ToArray();
      }
    }

    public bool CanEditImage { get { return SelectedItemsCount == 1; } }
    #endregion

    #region GetInfosString
    /// <summary>
    /// Returns a one-line summary only when exactly one item is selected, otherwise an empty
    /// string.
    /// </summary>
    public string GetInfosString()
    {
      if (thumbnailListView.SelectedItems.Count == 1)
      {
        var item = thumbnailListView.SelectedItems[0];
        // Size is whole kilobytes by integer division with a floor of 1, e.g. 500 bytes gives 1
        // and 10752 bytes gives 10; the fourth format argument is always empty.
        var info = string.Format(
          Resources.Str_UIAssets_ImageInfoString,
          item.Dimensions.Width,
          item.Dimensions.Height,
          Math.Max(1L, item.FileSize / 1024L),
          string.Empty);

        var result = info.Trim();
        // CRLF is turned into LF before lone CR, so each line break becomes exactly one LF and
        // then one ", ".
        result = result.Replace("\r\n", "\n");
        result = result.Replace("\r", "\n");
        result = result.Replace("\n", ", ");
        // Each pass replaces non-overlapping pairs, so two passes turn a run of four spaces into
        // one; a run of five still leaves two.
        result = result.Replace("  ", " ");
        result = result.Replace("  ", " ");
        return result;
      }
      return string.Empty;
    }
    #endregion

    #region Event Handleing
    /// <summary>
    /// Raised from thumbnailListView_SelectionChanged, which reload also calls, so subscribers see
    /// it after every album reload too.
    /// </summary>
    public event EventHandler SelectedImageChanged;
    #endregion

    #region Commands

    #region PerformProperties
    /// <summary>
    /// Expects a selection (SelectedItems[0] throws on none); callers gate it with CanProperties.
    /// The dialog edits a copy, so Cancel leaves the asset untouched.
    /// </summary>
    public void PerformProperties()
    {
      var item = thumbnailListView.SelectedItems[0];
      var asset = item.Tag as WebImageAsset;
      if (asset != null)
      {
        // The ticket from the access check is held for the whole dialog and disposed when the edit
        // ends.
        using (var ticket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset))
        {
          var backupAsset = new WebImageAsset(MainHost.Current.WebProject);
          backupAsset.CopyFrom(asset, OutputInformation.All);

          using (var form = new EditImagePropertiesForm())
          {
            form.ImageAsset = backupAsset;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
              // On OK the copy is written back and the asset marked NeedUpdate; the store itself
              // happens at the next Commit.
              asset.CopyFrom(backupAsset, OutputInformation.All);
              // no need to reassign it to each other, all happens without
              // copy operation, on the objects itself.
              asset.CommitState = CommitState.NeedUpdate;

              updateImageAssetToListViewSimple(item, asset);

              PerformUpdateUI();
            }
          } // using (EditImagePropertiesForm...
        } // using (AccessOperation.Edit...
      } // if (image
    }
    #endregion

    #region updateImageAssetToListViewSimple
    /// <summary>
    /// Re-syncs an existing item's file name, tag and caption with its asset; used after edits that
    /// keep the item instead of rebuilding the list.
    /// </summary>
    static void updateImageAssetToListViewSimple(ImageListViewItem item, WebAssetWithPhysicalFile asset)
    {
      item.FileName = asset.SourceFilePath.FullName;
      item.Tag = asset;
      item.Text = ensureNonEmpty(asset.Name);
      
      // All other details can be retrieved on demand from the tag structure, thus update is not necessary here
    }
    #endregion

    #region PerformMoveToOtherAlbum
    /// <summary>
    /// Asks for a target album preselected with the current one (-1 when none); choosing the same
    /// album does nothing.
    /// </summary>
    public void PerformMoveToOtherAlbum()
    {
      WebAssetCategory selectedAssetCategory = _selectedAssetCategory;

      using (AssetCategorySelectForm form = new AssetCategorySelectForm())
      {
        form.Initialize(selectedAssetCategory == null ? -1 : selectedAssetCategory.ID);
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          if (selectedAssetCategory == null || form.SelectedCategoryID != selectedAssetCategory.ID)
          {
            // Commit queues stores of earlier pending edits before the selected assets are stored
            // here with their new category.
            Commit();

            foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
            {
              WebImageAsset asset = (WebImageAsset)item.Tag;
              using (var ticket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset))
              {
                // Each asset needs its own Edit access ticket before its CategoryID is changed and
                // stored.
                asset.CategoryID = form.SelectedCategoryID;
                asset.Store(OutputInformation.All);
              }
            }
            // Forced reload, so the moved images leave the current album's list.
            ReloadGrid(true);
          }
        }
      }
    }
    #endregion

    #region PerformCopyToOtherAlbum
    /// <summary>
    /// Each selected image is copied into a new asset in the chosen album; unlike moving, choosing
    /// the current album is allowed.
    /// </summary>
    public void PerformCopyToOtherAlbum()
    {
      WebAssetCategory selectedAssetCategory = _selectedAssetCategory;

      using (AssetCategorySelectForm form = new AssetCategorySelectForm())
      {
        form.Initialize(selectedAssetCategory == null ? -1 : selectedAssetCategory.ID);
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          Commit();

          foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
          {
            WebImageAsset asset = (WebImageAsset)item.Tag;

            // Check permission here
            using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset))
            {
              // The new asset gets its file and data from PerformFileOperation_CopyImageAsset and
              // is stored straight away.
              WebImageAsset dstAsset = new WebImageAsset(MainHost.Current.WebProject);
              dstAsset.PerformFileOperation_CopyImageAsset(asset, form.SelectedCategoryID);
              dstAsset.Store(OutputInformation.All);
            }
          }

          // The list only changes when the copies landed in the shown album, so only then is it
          // reloaded.
          if (selectedAssetCategory != null && form.SelectedCategoryID == selectedAssetCategory.ID)
            ReloadGrid(true);
        }
      }
    }
    #endregion

    #region PerformDelete
    /// <summary>
    /// Deletes in two phases: first collect the deletable selected assets under Delete permission
    /// checks, then, after DeleteUsedElementForm confirms, delete them.
    /// </summary>
    public void PerformDelete()
    {
      if (thumbnailListView.SelectedItems.Count > 0)
      {
        WebImageAssetCollection convertedImageAssets = null;
        var selectedImageAssets = getSelectedImageAssets();

        BackgroundWorkerLongProgressGuiParameters p = new BackgroundWorkerLongProgressGuiParameters();
        p.Host = MainHost.Current;
        p.OwnerForm = this;
        // The progress GUI flag is set from five selected images up, e.g. four images run without
        // it and five with it.
        p.CallAsynchronWithGui = selectedImageAssets.Count >= 5;
        p.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
        p.CancellationMode = ProgressCancellationMode.ProvideMessageBox;
        p.Worker = (a, b) =>
          {
            // First pass only checks whether any asset is deletable; if none is,
            // convertedImageAssets stays null and no dialog opens.
            bool isDeletion = false;
            foreach (var item in selectedImageAssets)
              if (!item.IsNotDeletable)
                isDeletion = true;
            
            if (isDeletion)
            {
              convertedImageAssets = new WebImageAssetCollection();
              foreach (var item in selectedImageAssets)
                if (!item.IsNotDeletable)
                  using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Delete, item))
                    convertedImageAssets.Add(item);
            }

            return;
          };
        using (new BackgroundWorkerLongProgressGui(p))
        {
        }


        // The block body is empty; the code here reads convertedImageAssets, which holds only
        // assets that passed IsNotDeletable and the Delete check.
        if (convertedImageAssets != null && convertedImageAssets.Count > 0)
        {
          // The form lists where the collected images are used; OK deletes, Retry jumps to a usage
          // page, and any other result leaves everything as is.
          using (var form = new DeleteUsedElementForm())
          {
            // Check whether those images are needed somewhere else
            form.SetElement(convertedImageAssets);

            DialogResult dialogResult = form.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
              var p2 = new BackgroundWorkerLongProgressGuiParameters();
              p2.Host = MainHost.Current;
              p2.OwnerForm = this;
              p2.CallAsynchronWithGui = selectedImageAssets.Count >= 5;
              p2.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
              p2.CancellationMode = ProgressCancellationMode.ProvideMessageBox;
              p2.Worker = (a, b) =>
                {
                  // Each collected asset is deleted with all output information in the second
                  // background run.
                  foreach (var item in convertedImageAssets)
                    item.Delete(OutputInformation.All);
                  return;
                };
              using (new BackgroundWorkerLongProgressGui(p2))
              {
              }

              // Reload the data grid above
              reload();

              // Update UI
              PerformUpdateUI();
            }
            else if (dialogResult == DialogResult.Retry)
            {
              // Means, open the deletion UI at another place
              Form parent1 = FindForm();
              // Retry closes the hosting form with Cancel first, then navigates to the page and
              // item chosen in the form.
              if (parent1 != null)
              {
                parent1.DialogResult = DialogResult.Cancel;
                parent1.Close();
              }

              DeleteUsedElementForm.Goto(form.PageID, form.PageItemID);
            }
          }

        }
      } // if SelectedItems
    }

    /// <summary>
    /// Collects the selected items' Tag assets in selection order; a Tag of another type throws
    /// InvalidCastException.
    /// </summary>
    private WebImageAssetCollection getSelectedImageAssets()
    {
      WebImageAssetCollection convertedImageAssets = new WebImageAssetCollection();
      foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
      {
        var selectedImageAsset = (WebImageAsset)item.Tag;
        convertedImageAssets.Add(selectedImageAsset);
      }
      return convertedImageAssets;
    }
    #endregion

    #region Select Commands
    public void PerformSelectAll()
    {
      thumbnailListView.SelectAll();
    }

    public void PerformSelectNone()
    {
      thumbnailListView.ClearSelection();
    }

    /// <summary>
    /// Flips each item's selection, so with none selected this selects all; layout is resumed and
    /// the list refreshed even if a toggle throws.
    /// </summary>
    public void PerformSelectInvert()
    {
      thumbnailListView.SuspendLayout();
      try
      {
        foreach (ImageListViewItem item in thumbnailListView.Items)
          item.Selected = !item.Selected;
      }
      finally
      {
        thumbnailListView.Refresh();
        thumbnailListView.ResumeLayout();
      }
    }
    #endregion

    #region Move Commands
    /// <summary>
    /// MoveSelectedItem throws unless exactly one item is selected; CanMoveUp and CanMoveDown gate
    /// these calls.
    /// </summary>
    public void PerformMoveUp()
    {
      MoveSelectedItem(-1);
    }

    public void PerformMoveDown()
    {
      MoveSelectedItem(+1);
    }
    #endregion

    #region Order Commands
    /// <summary>
    /// Sorting writes new OrderPosition values to the store, not just the view; see
    /// OrderByNameInCode.
    /// </summary>
    public void PerformOrderByNameAscending()
    {
      OrderByNameInCode(true);
    }

    public void PerformOrderByNameDescending()
    {
      OrderByNameInCode(false);
    }
    #endregion

    #region Rotate Commands
    /// <summary>
    /// Rotates each selected image file in place by a quarter turn clockwise and marks its asset
    /// NeedUpdate for the next Commit.
    /// </summary>
    public void PerformRotateClockwise()
    {
      foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
      {
        WebImageAsset asset = (WebImageAsset)item.Tag;
        asset.CommitState = CommitState.NeedUpdate;

        // Begin editing so the thumbnail not gets regenerated in the background
        // before we saved it
        item.BeginEdit();

        // The file is loaded, rotated and saved over itself, so the change is on disk before the
        // item is updated.
        using (Image img = ImageHelper.LoadImage(item.FileName))
        {
          img.RotateFlip(RotateFlipType.Rotate90FlipNone);
          ImageHelper.SaveImage(img, item.FileName);
        }

        // Update before EndEdit so the item re-reads the rotated file.
        item.Update();
        item.EndEdit();
      }
      notifyNeedUpdatePreview();
      PerformUpdateUI();
    }

    /// <summary>
    /// Same flow as PerformRotateClockwise, with the opposite turn.
    /// </summary>
    public void PerformRotateAnticlockwise()
    {
      foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
      {
        WebImageAsset asset = (WebImageAsset)item.Tag;
        asset.CommitState = CommitState.NeedUpdate;

        // Begin editing so the thumbnail not gets regenerated in the background
        // before we saved it
        item.BeginEdit();

        using (Image img = ImageHelper.LoadImage(item.FileName))
        {
          // Rotate270FlipNone is three quarter turns clockwise, the same as one quarter turn
          // anticlockwise.
          img.RotateFlip(RotateFlipType.Rotate270FlipNone);
          ImageHelper.SaveImage(img, item.FileName);
        }

        item.Update();
        item.EndEdit();
      }
      notifyNeedUpdatePreview();
      PerformUpdateUI();
    }
    #endregion

    #region Commit
    /// <summary>
    /// Stores every listed asset marked NeedUpdate on a thread-pool work item, then resets it to
    /// Default; with wait=true the caller blocks via WaitFinishedTimeout(5000).
    /// </summary>
    public void Commit(bool wait = false)
    {
      // The list is snapshotted on the calling thread, so the background work never touches the
      // list view; assets marked after this point wait for the next Commit.
      var objectsToCommit = new List<WebObjectBase>();
      foreach (ImageListViewItem item in thumbnailListView.Items)
        if (item != null)
        {
          var webItem = (WebObjectBase)item.Tag;
          if (webItem != null)
          {
            if (webItem.CommitState == CommitState.NeedUpdate)
              objectsToCommit.Add(webItem);
          }
        }

      if (objectsToCommit.Count > 0)
      {
        // Start an asynchronous commit thread; otherwise the UI gets slow
        ThreadQueueWorkItemCallbackParameters par1 = new ThreadQueueWorkItemCallbackParameters();
        // par1 goes with the work item and is the handle the wait below uses.
        MainHost.Current.ThreadPoolManager.QueueWorkItem((p2) =>
        {
          foreach (var item in objectsToCommit)
            if (item != null)
            {
              item.Store(OutputInformation.All);
              item.CommitState = CommitState.Default;
            }
        }, par1);

        if (wait)
          par1.WaitFinishedTimeout(5000);
      }
    }
    #endregion

    #region PerformCopyImageToClipboard
    /// <summary>
    /// Copies the selected asset's image bitmap; when asset.Image is null the clipboard is left
    /// unchanged.
    /// </summary>
    public void PerformCopyImageToClipboard()
    {
      WebImageAsset asset = (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
      if (asset != null)
      {
        using (new WaitCursor(this, WaitCursorOption.MouseOnly))
        {
          Image img = asset.Image;
          if (img != null)
            Clipboard.SetImage(img);
        }
      }
    }
    #endregion

    #region PerformCopyImageFilePath
    /// <summary>
    /// Path is built from the project's media images folder and SourceFileName, not from
    /// SourceFilePath.
    /// </summary>
    public void PerformCopyImageFilePath()
    {
      WebImageAsset asset = (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
      if (asset != null)
      {
        using (new WaitCursor(this, WaitCursorOption.MouseOnly))
        {
          var s = PathHelper.Combine(MainHost.Current.WebProject.SettingsGeneral.MediaImagesFolder.FullName, asset.SourceFileName);
          Clipboard.SetText(s);
        }
      }
    }
    #endregion

    #region PerformCopyImageObjectID
    public void PerformCopyImageObjectID()
    {
      WebImageAsset asset = (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
      if (asset != null)
      {
        using (new WaitCursor(this, WaitCursorOption.MouseOnly))
        {
          var s = "oid://image/" + asset.ObjectID;
          Clipboard.SetText(s);
        }
      }
    }
    #endregion

    #region PerformShowReferences
    /// <summary>
    /// Shows where the single selected image is used; a Yes result with a non-zero PageID closes
    /// the hosting form and navigates to that page.
    /// </summary>
    public void PerformShowReferences()
    {
      if (thumbnailListView.SelectedItems.Count == 1)
      {
        WebImageAsset asset = (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;

        using (ShowImageAssetUsageForm form = new ShowImageAssetUsageForm())
        {
          form.Initialize(asset);

          DialogResult res = form.ShowDialog(this);
          if (res == DialogResult.Yes)
            if (form.PageID != 0)
            {
              // Close the current form
              Form parent = FindForm();
              // Navigation needs the hosting form closed; without one this throws
              // ArgumentNullException.
              if (parent == null)
                throw new ArgumentNullException();
              parent.DialogResult = DialogResult.Cancel;
              parent.Close();

              DeleteUsedElementForm.Goto(form.PageID, form.PageItemID);
            }
        }
      }
    }
    #endregion

    #region PerformOpenExternally
    /// <summary>
    /// Opens the source file with the shell; a Tag that is not a WebImageAsset does nothing.
    /// </summary>
    public void PerformOpenExternally()
    {
      ImageListViewItem item = thumbnailListView.SelectedItems[0];
      WebImageAsset asset = item.Tag as WebImageAsset;
      if (asset != null)
        MainHost.Current.ShellExecute(asset.SourceFilePath.FullName);
    }
    #endregion

    #region PerformEditExternally
    /// <summary>
    /// Hands the asset to the external edit manager while an Edit access ticket is held.
    /// </summary>
    public void PerformEditExternally()
    {
      WebImageAsset asset = thumbnailListView.SelectedItems[0].Tag as WebImageAsset;
      if (asset != null)
        using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset))
        {
          MainHost.Current.ExternEditManager.StartEditingItemLight(asset);
        }
    }
    #endregion

    #region PerformExport
    /// <summary>
    /// Copies the selected image files into a chosen folder, then opens that folder in the shell.
    /// </summary>
    public void PerformExport()
    {
      if (thumbnailListView.SelectedItems.Count > 0)
      {
        // Initialize dialog
        string defaultSelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        // Starts at the last export folder saved under "LastImageExportFolderPath", falling back
        // to the user's Personal folder.
        FolderBrowserDialog fbd = new FolderBrowserDialog
        {
          SelectedPath = PersistanceHelper.RestoreValue("LastImageExportFolderPath", defaultSelectedPath) as string,
          ShowNewFolderButton = false,
          Description = Resources.ImageListControl_PerformExport_Select_a_folder_to_export_to,
        };

        if (fbd.ShowDialog(this) == DialogResult.OK)
        {
          PersistanceHelper.SaveValue("LastImageExportFolderPath", fbd.SelectedPath);

          string dstFolderPath = fbd.SelectedPath;

          // Copy selected files one-by one
          List<Pair<string, string>> filePaths = new List<Pair<string, string>>();
          // Caption and file path pairs are snapshotted on the UI thread before the background
          // copy starts.
          foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
            filePaths.Add(new Pair<string, string>(item.Text, item.FileName));

          using (new BackgroundWorkerLongProgressGui(MainHost.Current, (sender, e) =>
          {
            foreach (var item in filePaths)
            {
              // Name comes from the caption and extension from the source file, e.g. caption
              // "Logo.png" with source "x.jpg" gives "Logo.jpg"; if that exists a new GUID is
              // inserted before the extension.
              string dstFilePath = PathHelper.Combine(dstFolderPath, PathHelper.GetNameWithoutExtension(item.First) + PathHelper.GetExtension(item.Second));
              if (ZlpIOHelper.FileExists(dstFilePath))
                dstFilePath = PathHelper.Combine(dstFolderPath, PathHelper.GetNameWithoutExtension(item.First) + Guid.NewGuid() + PathHelper.GetExtension(item.Second));

              // The last argument to CopyFile is true; the GUID name above already avoids an
              // existing target.
              ZlpIOHelper.CopyFile(item.Second, dstFilePath, true);
            }
          }, Resources.ImageListControl_PerformExport_Exporting_images__please_wait___, ProgressCancellationMode.NoCancel))
          {
          }

          // Open target folder
          MainHost.Current.ShellExecute(fbd.SelectedPath);
        } // if (fbd
      } // if (thumbnailListView.SelectedItems.Count > 0) {
    }
    #endregion

    #region PerformReimportFromSameLocation
    /// <summary>
    /// Reimports each selected image from its last import path, or asks for a file when that path
    /// is gone; failures are only reported when there are any.
    /// </summary>
    public void PerformReimportFromSameLocation()
    {
      if (thumbnailListView.SelectedItems.Count > 0)
      {
        using (var cursor = new WaitCursor(this))
        {
          var numberOfSuccededAssets = 0;
          var numberOfFailedAssets = 0;

          var modifiedGridViewItems = new List<ImageListViewItem>();

          foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
          {
            var asset = (WebImageAsset)item.Tag;

            using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset))
            {
              // Missing source file: the user browses from the old path; a cancelled or missing
              // choice counts as a failure.
              if (asset.LastImportedFilePath.Exists)
              {
                asset.PerformFileOperation_ReImport(asset.LastImportedFilePath);
                asset.Store(OutputInformation.All);

                modifiedGridViewItems.Add(item);
                numberOfSuccededAssets++;
              }
              else
              {
                var file = AssetManagementImagesUIHelper.BrowseForFile(asset.LastImportedFilePath.FullName);

                if (file != null && file.Exists)
                {
                  asset.PerformFileOperation_ReImport(file);
                  asset.Store(OutputInformation.All);

                  modifiedGridViewItems.Add(item);
                  numberOfSuccededAssets++;
                }
                else
                {
                  numberOfFailedAssets++;
                }
              }
            }
          }

          // Example: three selected, one file not found and browsing cancelled gives 2 succeeded
          // and 1 failed, and the result form shows.
          if (numberOfFailedAssets > 0)
          {
            using (var form = new ReImportResultForm())
            {
              form.Initialize(numberOfSuccededAssets, numberOfFailedAssets);
              form.ShowDialog(this);
            }
          }

          // Update UI: All thumbnails may be stale (even on the failed ones)
          foreach (var item in modifiedGridViewItems)
          {
            // Only items that were reimported are refreshed: the asset re-reads its data, then the
            // item caption, file and thumbnail follow.
            var asset = (WebImageAsset)item.Tag;

            asset.Refresh();
            updateImageAssetToListViewSimple(item, asset);

            item.Update();
          }
          thumbnailListView.Refresh();
          notifyNeedUpdatePreview();
        }
      }
    }
    #endregion

    /// <summary>
    /// Like PerformReimportFromSameLocation, but always asks for a file for each selected image,
    /// starting at its last import path.
    /// </summary>
    public void PerformReimportFromOtherLocation()
    {
      if (thumbnailListView.SelectedItems.Count > 0)
      {
        using (WaitCursor c = new WaitCursor(this))
        {
          int numberOfSuccededAssets = 0;
          int numberOfFailedAssets = 0;

          var modifiedGridViewItems = new List<ImageListViewItem>();

          foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
          {
            var asset = (WebImageAsset)item.Tag;

            using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset))
            {
              var file = AssetManagementImagesUIHelper.BrowseForFile(asset.LastImportedFilePath.FullName);
              if (file != null && file.Exists)
              {
                asset.PerformFileOperation_ReImport(file);
                asset.Store(OutputInformation.All);

                modifiedGridViewItems.Add(item);
                numberOfSuccededAssets++;
              }
              else
                numberOfFailedAssets++;
            }
          }

          if (numberOfFailedAssets > 0)
          {
            using (ReImportResultForm form = new ReImportResultForm())
            {
              form.Initialize(numberOfSuccededAssets, numberOfFailedAssets);
              form.ShowDialog(this);
            }
          }

          // Update UI: All thumbnails may be stale (even on the failed ones)
          foreach (var item in modifiedGridViewItems)
          {
            var asset = (WebImageAsset)item.Tag;
            asset.Refresh();
            updateImageAssetToListViewSimple(item, asset);

            item.Update();
          }
          thumbnailListView.Refresh();
          notifyNeedUpdatePreview();
        }
      }
    }
    
    #region NotifyNeedUpdatePreview Stuff
    /// <summary>
    /// Raises NeedUpdatePreview so the owner can redraw its preview after file contents changed.
    /// </summary>
    private void notifyNeedUpdatePreview()
    {
      EventHandler TheEvent = NeedUpdatePreview;
      if (TheEvent != null)
        TheEvent(this, EventArgs.Empty);

      return;
    }
    #endregion
    #region NeedUpdatePreview-Event
    public event EventHandler NeedUpdatePreview;
    #endregion

    #region NotifyAlbumChanged
    /// <summary>
    /// Sets the album before reloading so ReloadGrid sees both old and new album; a change to the
    /// same album ID causes no reload.
    /// </summary>
    public void NotifyAlbumChanged(WebAssetCategory selectedAlbum)
    {
      // You have to initialize the selected album before reloading
      // the grid; than - there will be no second reload at all
      _previousSelectedAssetCategory = _selectedAssetCategory;
      _selectedAssetCategory = selectedAlbum;

      ReloadGrid(false);
      PerformUpdateUI();

      // Set focus always to the first image in the list
      // This simplifies navigation.
      if (thumbnailListView.Items.Count > 0)
        thumbnailListView.Items[0].Selected = true;
    }
    #endregion

    #region ReloadGrid
    /// <summary>
    /// Reloads when forced, when either album is null, or when the IDs differ; e.g. previous ID 3
    /// and current ID 3 with force false does nothing, not even a UI update.
    /// </summary>
    public void ReloadGrid(bool force)
    {
      // Reload only when we have really changed the album
      if (force
        || _selectedAssetCategory == null
        || _previousSelectedAssetCategory == null
        || (_previousSelectedAssetCategory.ID != _selectedAssetCategory.ID))
      {
        reload(_selectedAssetCategory);
        PerformUpdateUI();
      }
    }
    #endregion

    #region reload
    /// <summary>
    /// Reloads the current album, keeping _selectedAssetCategory as is.
    /// </summary>
    private void reload()
    {
      reload(_selectedAssetCategory);
    }

    /// <summary>
    /// Replaces the list with the given album's images; the album becomes current, and null clears
    /// the list.
    /// </summary>
    private void reload(WebAssetCategory imageAssetCategory)
    {
      if (!_insideReload)
      {
        _insideReload = true;

        try
        {
          _selectedAssetCategory = imageAssetCategory;

          // Commit must run before the items are replaced, because it finds NeedUpdate assets
          // through the current items' tags.
          Commit();

          if (_selectedAssetCategory == null)
            thumbnailListView.Items.Clear();
          else
          {
            WebImageAssetCollection col = MainHost.Current.WebProject.AssetManager.GetImageAssetsByCategoryID(_selectedAssetCategory.ID);
            addImageAssetsToListView(col);
          } // if

          // Called directly so buttons and SelectedImageChanged follow the new list even if the
          // control raises no selection event.
          thumbnailListView_SelectionChanged(null, null);
        }
        finally
        {
          _insideReload = false;
        }
      } // if
    }
    #endregion

    #region addImageAssetsToListView
    /// <summary>
    /// Clears first and adds all items in one AddRange; a null sequence leaves the list empty.
    /// </summary>
    private void addImageAssetsToListView(IEnumerable<WebImageAsset> assets)
    {
      thumbnailListView.Items.Clear();

      if (assets != null)
      {
        var assetItems = new List<ImageListViewItem>();
        foreach (WebImageAsset asset in assets)
          assetItems.Add(addImageAssetToListViewSimple(asset));
        thumbnailListView.Items.AddRange(assetItems.ToArray());
      }

      thumbnailListView.Refresh();
    }
    #endregion

    #region addImageAssetToListViewSimple
    /// <summary>
    /// Creates an item for the asset's source file and resets CommitState to Default, so freshly
    /// loaded assets are not stored by the next Commit.
    /// </summary>
    static ImageListViewItem addImageAssetToListViewSimple(WebAssetWithPhysicalFile asset)
    {
      var item = new ImageListViewItem(asset.SourceFilePath.FullName);
      asset.CommitState = CommitState.Default;
      item.Tag = asset;

      item.Text = ensureNonEmpty(asset.Name);

      // All other details can be retrieved on demand from the tag structure
      return item;
    }
    #endregion
    #region ensureNonEmpty
    /// <summary>
    /// Null or empty names become a single space, e.g. "" gives " ", so an item caption is never
    /// empty.
    /// </summary>
    private static string ensureNonEmpty(string name)
    {
      if (string.IsNullOrEmpty(name))
        return " ";
      return name;
    }
    #endregion

    #region thumbnailListView_SelectionChanged
    /// <summary>
    /// Recomputes button states and then notifies SelectedImageChanged subscribers; sender and e
    /// are unused, so reload passes nulls.
    /// </summary>
    private void thumbnailListView_SelectionChanged(object sender, EventArgs e)
    {
      PerformUpdateUI();

      var handlers = SelectedImageChanged;
      if (handlers != null)
        handlers(this, EventArgs.Empty);
    }
    #endregion

    #region propertiesContextToolStripMenuItem_Click
    private void propertiesContextToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformProperties();
    }
    #endregion

    #region openContextToolStripMenuItem_Click
    private void openContextToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformOpenExternally();
    }
    #endregion

    #region showReferences2ToolStripMenuItem_Click
    private void showReferences2ToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformShowReferences();
    }
    #endregion

    #region deleteContextToolStripMenuItem_Click
    private void deleteContextToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformDelete();
    }
    #endregion

    #region moveContextToolStripMenuItem_Click
    private void moveContextToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformMoveToOtherAlbum();
    }
    #endregion

    #region importContextToolStripMenuItem_Click
    /// <summary>
    /// Import is done by the owner: this only raises NeedPerformImport.
    /// </summary>
    private void importContextToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      EventHandler TheEvent = NeedPerformImport;
      if (TheEvent != null)
        TheEvent(this, EventArgs.Empty);
    }
    #endregion

    #region NeedPerform stuff

    #region NeedPerformImport-Event
    public event EventHandler NeedPerformImport;
    #endregion
    #region NeedCanImport-Event
    /// <summary>
    /// DoUpdateUI asks subscribers whether import is possible; setting Cancel disables the import
    /// button.
    /// </summary>
    public event CancelEventHandler NeedCanImport;
    #endregion
    #endregion

    #region reimportFromOtherLocationContextToolStripMenuItem_Click
    private void reimportFromOtherLocationContextToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformReimportFromOtherLocation();
    }
    #endregion

    #region reimportFromSameLocationContextToolStripMenuItem_Click
    private void reimportFromSameLocationContextToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformReimportFromSameLocation();
    }
    #endregion
    #region exportToolStripMenuItem_Click
    private void exportToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformExport();
    }
    #endregion
    #endregion

    #region Other events
    /// <summary>
    /// Outside the designer, hooks the hosting form's Closing to save column widths and restores
    /// the saved view.
    /// </summary>
    private void ImageListControl_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        var form = FindForm();
        if (form != null)
          form.Closing += new CancelEventHandler(form_Closing);
        
        restoreViewInfo();
      }
    }

    private void form_Closing(object sender, CancelEventArgs e)
    {
      thumbnailListView.SaveColumnWidths();
    }
    #endregion

    #region View Menu
    /// <summary>
    /// Saves the current view, or a default when none was set, under
    /// "AssetManagementImagesForm.ViewInfo".
    /// </summary>
    private void storeViewInfo()
    {
      PersistanceHelper.SaveValue("AssetManagementImagesForm.ViewInfo", ImageListViewInfo.Serialize(viewInfo));
    }

    private void restoreViewInfo()
    {
      // A missing or non-string saved value reaches Deserialize as null; applyViewInfo then also
      // writes the result back.
      _viewInfo = ImageListViewInfo.Deserialize(PersistanceHelper.RestoreValue("AssetManagementImagesForm.ViewInfo") as string);
      applyViewInfo();
    }

    /// <summary>
    /// Pushes viewInfo into the list view, then updates the UI and persists, so every view change
    /// is saved at once.
    /// </summary>
    private void applyViewInfo()
    {
      switch (viewInfo.ViewMode)
      {
        case ImageListViewMode.Thumbnails:
          thumbnailListView.ThumbnailSize = viewInfo.ThumbnailSize;
          thumbnailListView.View = Manina.Windows.Forms.View.Thumbnails;

          if (viewInfo.ShowDetailsOnThumbnails)
          {
            // The renderer is only replaced when the wanted kind differs from the current one, so
            // repeated calls do not create new renderers.
            if (!_isCurrentRendererTilesRenderer)
            {
              thumbnailListView.SetRenderer(new TilesRenderer());
              _isCurrentRendererTilesRenderer = true;
            }
          }
          else
          {
            if (_isCurrentRendererTilesRenderer)
            {
              thumbnailListView.SetRenderer(new DefaultRenderer());
              _isCurrentRendererTilesRenderer = false;
            }
          }
          break;

        case ImageListViewMode.Details:
          thumbnailListView.View = Manina.Windows.Forms.View.Details;
          break;

        default:
          // Only Thumbnails and Details are handled; any other mode throws before the UI update
          // and save.
          throw new ArgumentOutOfRangeException();
      }

      PerformUpdateUI();
      storeViewInfo();
    }

    private void viewThumbnails48x48ToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // Each size handler builds a new view info and keeps only the ShowDetailsOnThumbnails choice
      // from the old one.
      _viewInfo = new ImageListViewInfo
                    {
                      ViewMode = ImageListViewMode.Thumbnails,
                      ThumbnailSize = new Size(48, 48),
                      ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                    };
      applyViewInfo();
    }

    private void viewThumbnails96x96ToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      _viewInfo = new ImageListViewInfo
                    {
                      ViewMode = ImageListViewMode.Thumbnails,
                      ThumbnailSize = new Size(96, 96),
                      ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                    };
      applyViewInfo();
    }

    private void viewThumbnails120x120ToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      _viewInfo = new ImageListViewInfo
                    {
                      ViewMode = ImageListViewMode.Thumbnails,
                      ThumbnailSize = new Size(120, 120),
                      ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                    };
      applyViewInfo();
    }

    private void viewThumbnails150x150ToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      _viewInfo = new ImageListViewInfo
                    {
                      ViewMode = ImageListViewMode.Thumbnails,
                      ThumbnailSize = new Size(150, 150),
                      ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                    };
      applyViewInfo();
    }

    private void viewThumbnails200x200ToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      _viewInfo = new ImageListViewInfo
                    {
                      ViewMode = ImageListViewMode.Thumbnails,
                      ThumbnailSize = new Size(200, 200),
                      ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                    };
      applyViewInfo();
    }

    private void viewDetailsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // Details mode sets no ThumbnailSize, so the previous thumbnail size is not carried over.
      _viewInfo = new ImageListViewInfo
                    {
                      ViewMode = ImageListViewMode.Details,
                      ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                    };

      applyViewInfo();
    }

    #region item checks: IsThumbnailsMode48, IsThumbnailsMode96, IsThumbnailsMode120, IsThumbnailsMode150, IsThumbnailsMode200, IsDetailsMode
    /// <summary>
    /// Only the width is compared, e.g. a 96x96 thumbnail view makes IsThumbnailsMode96 true and
    /// the others false.
    /// </summary>
    public bool IsThumbnailsMode48
    {
      get { return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 48; }
    }

    public bool IsThumbnailsMode96
    {
      get { return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 96; }
    }

    public bool IsThumbnailsMode120
    {
      get { return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 120; }
    }

    public bool IsThumbnailsMode150
    {
      get { return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 150; }
    }

    public bool IsThumbnailsMode200
    {
      get { return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 200; }
    }

    public bool IsDetailsMode
    {
      get { return viewInfo.ViewMode == ImageListViewMode.Details; }
    }

    public bool WantShowDetailsOnThumbnails
    {
      get { return viewInfo.ShowDetailsOnThumbnails; }
    }
    #endregion

    /// <summary>
    /// Lazily creates and keeps a default view info, so readers through this property never see
    /// null.
    /// </summary>
    private ImageListViewInfo viewInfo
    {
      get { return _viewInfo ?? (_viewInfo = ImageListViewInfo.CreateDefault()); }
    }

    /// <summary>
    /// These setters let the owner drive the view menu; they are ignored while the popup syncs
    /// check marks.
    /// </summary>
    public void SetThumbnailsMode48()
    {
      if (!_ignoreCheckChanged)
        viewThumbnails48x48ToolStripMenuItem_Click(null, null);
    }

    public void SetThumbnailsMode96()
    {
      if (!_ignoreCheckChanged)
        viewThumbnails96x96ToolStripMenuItem_Click(null, null);
    }

    public void SetThumbnailsMode120()
    {
      if (!_ignoreCheckChanged)
        viewThumbnails120x120ToolStripMenuItem_Click(null, null);
    }

    public void SetThumbnailsMode150()
    {
      if (!_ignoreCheckChanged)
        viewThumbnails150x150ToolStripMenuItem_Click(null, null);
    }

    public void SetThumbnailsMode200()
    {
      if (!_ignoreCheckChanged)
        viewThumbnails200x200ToolStripMenuItem_Click(null, null);
    }

    public void SetWantShowDetailsOnThumbnails()
    {
      if (!_ignoreCheckChanged)
        showDetailsOnThumbnailsToolStripMenuItem_Click(null, null);
    }

    public void SetDetailsMode()
    {
      if (!_ignoreCheckChanged)
        viewDetailsToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// Syncs the view menu's check marks with the current view each time the submenu opens.
    /// </summary>
    private void viewBarSubItem_Popup(object sender, EventArgs e)
    {
      _ignoreCheckChanged = true;
      try
      {
        thumbnails48BarItem.Checked = IsThumbnailsMode48;
        thumbnails96BarItem.Checked = IsThumbnailsMode96;
        thumbnails120BarItem.Checked = IsThumbnailsMode120;
        thumbnails150BarItem.Checked = IsThumbnailsMode150;
        thumbnails200BarItem.Checked = IsThumbnailsMode200;
        showDetailsOnThumbnailsBarItem.Checked = WantShowDetailsOnThumbnails;
        viewDetailsBarItem.Checked = IsDetailsMode;
      }
      finally
      {
        _ignoreCheckChanged = false;
      }
    }
    #endregion

    /// <summary>
    /// After a drop import, order positions are set asynchronously so every item has one.
    /// </summary>
    private void thumbnailListView_DragDrop(object sender, DragEventArgs e)
    {
      // reset order positions proactively after extern import
      thumbnailListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, AsynchronousMode.Asynchronous, OutputInformation.All);
    }

    private void rotateClockwise90ToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformRotateClockwise();
    }

    private void rotateAnticlockwise90ToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformRotateAnticlockwise();
    }

    /// <summary>
    /// Clears the selection and selects, focuses and scrolls to the first item whose asset ID
    /// matches; with no match nothing stays selected.
    /// </summary>
    public void SelectImage(int imageAssetID)
    {
      thumbnailListView.ClearSelection();
      foreach (ImageListViewItem item in thumbnailListView.Items)
      {
        var asset = (WebImageAsset)item.Tag;
        if (asset.ID == imageAssetID)
        {
          thumbnailListView.Focus();
          thumbnailListView.Select();
          item.Selected = true;
          item.Focused = true;
          thumbnailListView.EnsureVisible(item.Index);
          break;
        }
      }
    }

    #region MoveSelectedItem
    /// <summary>
    /// Moves the single selected item one place, after checking the selection count and that by is
    /// +1 or -1; anything else throws.
    /// </summary>
    private void MoveSelectedItem(int by)
    {
      if (thumbnailListView.SelectedItems.Count != 1)
        throw new Exception(String.Format("In order to move an item in the simple data grid, exactly one item must be selected, but currently {0} are.", thumbnailListView.SelectedItems.Count));

      if (by != +1 && by != -1)
      {
        throw new Exception(Resources.ImageListControl_MoveSelectedItem_Cannot_move_by_other_values_than__1_or__1_);
      }

      thumbnailListView.SuspendLayout();
      try
      {
        // Checking all order positions
        thumbnailListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, AsynchronousMode.Asynchronous, OutputInformation.All);

        if (by > 0)
          thumbnailListView.MoveItemDownByOne(thumbnailListView.SelectedItems[0]);
        else
          thumbnailListView.MoveItemUpByOne(thumbnailListView.SelectedItems[0]);
        
        // Checking all order positions
        thumbnailListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, AsynchronousMode.Asynchronous, OutputInformation.All);
      }
      finally
      {
        thumbnailListView.Refresh();
        thumbnailListView.ResumeLayout();
      }
    }

    /// <summary>
    /// Returns the display index of the first column of the given type, or -1 when there is none.
    /// </summary>
    private int getColumnIndexByType(ColumnType columnType)
    {
      foreach (ImageListView.ImageListViewColumnHeader header in thumbnailListView.Columns)
        if (header.Type == columnType)
          return header.DisplayIndex;
      return -1;
    }
    #endregion

    #region OrderByNameInCode()
    /// <summary>
    /// Sorts the album's assets by name, case-insensitive with invariant culture, stores changed
    /// OrderPosition values and reloads; needs an album and more than one listed item.
    /// </summary>
    private void OrderByNameInCode(bool ascending)
    {
      // The ordering is performed in code; the changed order positions
      // are stored per object.
      if (thumbnailListView.Items.Count > 1 && _selectedAssetCategory != null)
      {
        using (new WaitCursor(this, WaitCursorOption.MouseOnly))  {}

        // Waits for the commit so the assets read from the asset manager next include pending
        // edits.
        Commit(true);

        // build assets collection
        var assets = MainHost.Current.WebProject.AssetManager.GetImageAssetsByCategoryID(_selectedAssetCategory.ID);
        if (assets.Count > 1)
        {
          // sort it by name
          assets.Sort(
            (x, y) => String.Compare(x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase) * (ascending ? 1 : -1));

          // for each asset, update the order position and store
          for (int i = 0; i < assets.Count; ++i)
          {
            var asset = assets[i];
            // Only assets whose position actually changed are stored; e.g. ascending A, b, c with
            // old positions 0, 2, 1 stores b and c.
            if (asset.OrderPosition != i)
            {
              asset.OrderPosition = i;
              asset.Store(OutputInformation.All);
            }
          }

          reload();
        }
      }
    }
    #endregion

    /// <summary>
    /// Right-click opens the popup menu at the cursor's screen position.
    /// </summary>
    private void thumbnailListView_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        popupMenu.ShowPopup(MousePosition);
      }
    }

    #region Perform Resize Image Command
    /// <summary>
    /// Scales the selected image with a dialog and overwrites its source file on OK; the asset is
    /// only marked NeedUpdate, not stored here.
    /// </summary>
    public void PerformResize()
    {
      var item = thumbnailListView.SelectedItems[0];
      var asset = item.Tag as WebImageAsset;
      if (asset != null)
      {
        using (var form = new EditImageScaleForm())
        {
          using (var img = ImageHelper.LoadImage(asset.SourceFilePath.FullName))
          {
            form.Image = img;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
              var scaledImage = form.Image;
              ImageHelper.SaveImage(scaledImage, asset.SourceFilePath.FullName);
              // The scaled image from the form is disposed after saving; the loaded original is
              // disposed by the using block.
              ImageManipulations.CheckDispose(ref scaledImage);

              // no need to reassign it to each other, all happens without
              // copy operation, on the objects itself.
              asset.CommitState = CommitState.NeedUpdate;

              updateImageAssetToListViewSimple(item, asset);

              // Image informations such as file size, etc,
              // need to be updated here somehow, too.
              item.Update();

              // Update the image display group
              thumbnailListView.Refresh();

              // Notify to update preview window
              notifyNeedUpdatePreview();
            }
          }
        }
      }
    }
    #endregion // Perform Resize Image Command

    #region Perform Edit Image Command
    /// <summary>
    /// Edits a temporary copy of the source file, so Cancel leaves the original untouched; on OK
    /// the copy is written back over the source.
    /// </summary>
    public void PerformEditImage()
    {
      var item = thumbnailListView.SelectedItems[0];
      var asset = item.Tag as WebImageAsset;
      if (asset != null)
      {
        using (var ticket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset))
        {
          var fi = asset.SourceFilePath;
          var tempImageFilePath = new WebImageAssetController(asset).GetTemporaryImageFilePath();

          try
          {
            ProducerFileHelper.CopyFile(fi, tempImageFilePath, null);

            using (var form = new ImageEditForm())
            {
              form.ImageFilePath = tempImageFilePath.FullName;
              if (form.ShowDialog(this) == DialogResult.OK)
              {
                ProducerFileHelper.CopyFile(tempImageFilePath, fi, null);

                // no need to reassign it to each other, all happens without
                // copy operation, on the objects itself.
                asset.CommitState = CommitState.NeedUpdate;

                updateImageAssetToListViewSimple(item, asset);

                // Image informations such as file size, etc,
                // need to be updated here somehow, too.
                item.Update();

                // Update the image display group
                thumbnailListView.Refresh();

                // Notify to update preview window
                notifyNeedUpdatePreview();
              }
            }
          }
          finally
          {
            // The temporary file is deleted whether the edit succeeded, was cancelled or threw.
            SafeFileOperations.SafeDeleteFile(tempImageFilePath.FullName);
          }
        }
      }
    }
    #endregion // Perform Edit Image Command

    private void editImageToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformEditImage();
    }

    private void showDetailsOnThumbnailsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      // Toggles the flag on the current view info in place, then applyViewInfo swaps the renderer
      // and saves.
      viewInfo.ShowDetailsOnThumbnails = !viewInfo.ShowDetailsOnThumbnails;
      applyViewInfo();
    }

    /// <summary>
    /// Thumbnail cache errors are only logged; the constructor turns on RetryOnError for the list.
    /// </summary>
    private void thumbnailListView_CacheError(object sender, CacheErrorEventArgs e)
    {
      LogCentral.Current.LogError(e.Error);
    }

    private void copyToAlbumToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
    {
      PerformCopyToOtherAlbum();
    }

    private void buttonResizeImage_ItemClick(object sender, ItemClickEventArgs e)
    {
      PerformResize();
    }
  }
}
