/*
 * Lists the images of one album as thumbnails or details in an ImageListView, with each item's Tag
 * holding its WebImageAsset and its file name pointing at the asset's source file.
 * NotifyAlbumChanged and ReloadGrid lead into reload, which first commits pending edits, then
 * fetches the album's live assets, rebuilds the items and raises a selection change. Property
 * edits, rotation and image editing only mark an asset NeedsStoring for a later Commit, while
 * moves, copies, deletes and reimports store or delete at once. DoUpdateUI enables the context
 * menu items from the Can properties, and view settings are persisted each time they are applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Manina.Windows.Forms;
using Manina.Windows.Forms.ImageListViewRenderers;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.Main.UI.Assets.ImagesNew.GraphicalEditing;
using NorvoFen.Main.UI.Assets.ImagesNew.Main.Core;
using NorvoFen.Main.UI.Assets.ImagesNew.Other;
using NorvoFen.Main.UI.Tools;
using NorvoFen.Main.UI.Workflow;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeGui.Tools;
using SortOrder=System.Windows.Forms.SortOrder;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Controller;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

namespace NorvoFen.Main.UI.Assets.ImagesNew.Main
{
    public partial class ImageListControl : DevExpressXtraUserControlBase
    {
        public ImageListControl()
        {
            this.InitializeComponent();

            this.thumbnailListView.RetryOnError = true;
        }

        /// <summary>
        /// Skipped while the host is exiting or when UuiController decides this update need not be
        /// processed; otherwise it sets the enabled state of each context menu item from the
        /// matching Can property.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.RuntimeGui.Code.UIUpdating.UpdateUIInformation information)
        {
            if (MainHost.Current.IsExiting)
                return;

            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                CancelEventHandler evt = this.NeedCanImport;
                // Import is enabled only through NeedCanImport: with no subscriber it stays
                // disabled, and with subscribers it is enabled unless Cancel is true after all of
                // them ran.
                if ( evt == null ) this.importContextToolStripMenuItem.Enabled = false;
                else
                {
                    CancelEventArgs e = new CancelEventArgs(false);
                    evt(this, e);
                    this.importContextToolStripMenuItem.Enabled = !e.Cancel;
                }
                this.propertiesContextToolStripMenuItem.Enabled = this.CanProperties;
                this.editImageToolStripMenuItem.Enabled = this.CanEditImage;
                this.openContextToolStripMenuItem.Enabled = this.CanOpenExternally;
                this.moveUpContextToolStripMenuItem.Enabled = this.CanMoveUp;
                this.moveDownContextToolStripMenuItem.Enabled = this.CanMoveDown;
                this.showReferences2ToolStripMenuItem.Enabled = this.CanShowReferences;
                this.deleteContextToolStripMenuItem.Enabled = this.CanDelete;
                this.moveContextToolStripMenuItem.Enabled = this.CanMoveToOtherAlbum;
                this.reimportFromSameLocationContextToolStripMenuItem.Enabled = this.CanReimportFromSameLocation;
                this.reimportFromOtherLocationContextToolStripMenuItem.Enabled = this.CanReimportFromOtherLocation;
                this.exportToolStripMenuItem.Enabled = this.CanExport;
                this.rotateClockwise90ToolStripMenuItem.Enabled = this.CanRotateClockwise;
                this.rotateAnticlockwise90ToolStripMenuItem.Enabled = this.CanRotateAntiClockwise;
                this.showversionsToolStripMenuItem1.Enabled = this.CanWorkflowShowVersions;
                this.releaseImageToolStripMenuItem.Enabled = this.CanWorkflowRelease;
                // toolStripMenuItem1 is the forward-in-workflow item, since its Click handler
                // calls PerformWorkflowForward.
                this.toolStripMenuItem1.Enabled = this.CanWorkflowForward;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Probs

        // und Event-Handler
        private AssetSelectionMode _selectionMode;
        /// <summary>
        /// Read only by CanSelectAll and CanSelectInvert; setting it does not change the list
        /// view's MultiSelect.
        /// </summary>
        public AssetSelectionMode SelectionMode
        {
            get { return this._selectionMode; }
            set { this._selectionMode = value; }
        }

        public int SelectedItemsCount
        { get { return this.thumbnailListView.SelectedItems.Count; } }
        public int ItemsCount
        { get { return this.thumbnailListView.Items.Count; } }
        public bool MultiSelect
        { get { return this.thumbnailListView.MultiSelect; } set { this.thumbnailListView.MultiSelect = value; } }
        /// <summary>
        /// Operations that read SelectedItems[0] require exactly one selected item, while batch
        /// operations such as delete, move, export, reimport and rotation need one or more.
        /// </summary>
        public bool CanEdit
        { get { return (SelectedItemsCount == 1); } }
        public bool CanProperties
        { get { return (SelectedItemsCount == 1); } }
        public bool CanOpenExternally
        { get { return (SelectedItemsCount == 1); } }
        public bool CanEditExternally
        { get { return (SelectedItemsCount == 1); } }
        /// <summary>
        /// Sorting by name needs at least two items to change anything.
        /// </summary>
        public bool CanOrderByNameAscending
        { get { return ItemsCount > 1; } }
        public bool CanOrderByNameDescending
        { get { return ItemsCount > 1; } }
        public bool CanDelete
        { get { return (SelectedItemsCount > 0); } }
        public bool CanMoveToOtherAlbum
        { get { return (SelectedItemsCount > 0); } }
        public bool CanCopyToOtherAlbum
        { get { return (SelectedItemsCount > 0); } }
        public bool CanExport
        { get { return (SelectedItemsCount > 0); } }
        public bool CanReimportFromSameLocation
        { get { return (SelectedItemsCount > 0); } }
        public bool CanReimportFromOtherLocation
        { get { return (SelectedItemsCount > 0); } }
        public bool CanCopyImageFilePath
        { get { return SelectedItemsCount == 1; } }
        public bool CanCopyImageObjectID
        { get { return SelectedItemsCount == 1; } }
        public bool CanCopyImageToClipboard
        { get { return SelectedItemsCount == 1; } }
        public bool CanShowReferences
        { get { return SelectedItemsCount == 1; } }
        public bool CanEditImage
        { get { return SelectedItemsCount == 1; } }
        /// <summary>
        /// Allowed only for a single selection that is not already first: with three items, index 0
        /// cannot move up, index 1 can.
        /// </summary>
        public bool CanMoveUp
        { get { return SelectedItemsCount == 1 && ItemsCount > 1 && this.thumbnailListView.SelectedItems[ 0 ].Index > 0; } }
        /// <summary>
        /// Mirror of CanMoveUp: the item at ItemsCount - 1 cannot move down, so with three items
        /// index 2 is refused.
        /// </summary>
        public bool CanMoveDown
        { get { return SelectedItemsCount == 1 && ItemsCount > 1 && this.thumbnailListView.SelectedItems[ 0 ].Index < (ItemsCount - 1); } }

        /// <summary>
        /// Set only by NotifyWorkflowChanged and false until then, so every workflow menu item
        /// starts disabled; hidden from the designer and property grid.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool isWorkflowEnabled { get; set; }

        /// <summary>
        /// Needs workflow enabled, exactly one selected item and a current user with View
        /// permission on at least one page; no current user gives false.
        /// </summary>
        public bool CanWorkflowShowVersions
        {
            get
            {
                if ( this.isWorkflowEnabled && SelectedItemsCount == 1)
                {
                    WebUser WebUser = MainHost.Current.WebProject.Settings.CurrentUser;
                    return WebUser != null && WebUser.HasPermissionsOnAnyPage(UserPagePermission.View);
                }
                else return false;
            }
        }
        /// <summary>
        /// True as soon as one selected asset passes the workflow manager's CanPerform check; an
        /// empty selection or the manager's context-menu switch turned off gives false. The
        /// returned reason is discarded.
        /// </summary>
        public bool CanWorkflowRelease
        {
            get
            {
                if ( this.isWorkflowEnabled && MainHost.Current.WebProject.WorkflowManager.EnableWorkflowContextMenuItems)
                {
                    bool can = false;
                    WorkflowPerformReason reason;
                    foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                    {
                        WebImageAsset imageAsset = (WebImageAsset) item.Tag;
                        if (MainHost.Current.WebProject.WorkflowManager.CanPerform(
                            imageAsset, UserPagePermission.View, OutputInformation.All,
                            out reason))
                        {
                            can = true;
                            break;
                        }
                    }
                    return can;
                }
                else return false;
            }
        }
        /// <summary>
        /// True if at least one selected asset is still in workflow state New; like release it also
        /// needs the manager's context-menu switch.
        /// </summary>
        public bool CanWorkflowForward
        {
            get
            {
                if ( this.isWorkflowEnabled && MainHost.Current.WebProject.WorkflowManager.EnableWorkflowContextMenuItems)
                {
                    bool can = false;
                    foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                    {
                        WebImageAsset imageAsset = (WebImageAsset) item.Tag;
                        if (imageAsset.WorkflowState == WorkflowState.New)
                        {
                            can = true;
                            break;
                        }
                    }
                    return can;
                }
                else return false;
            }
        }

        /// <summary>
        /// Only in MultiSelect or SingleSelect mode and only while something is left unselected:
        /// with five items and all five selected it returns false, with four selected true.
        /// </summary>
        public bool CanSelectAll
        {
            get
            {
                if (this._selectionMode == AssetSelectionMode.MultiSelect || this._selectionMode == AssetSelectionMode.SingleSelect)
                {
                    if (this.ItemsCount > 0)
                        return this.SelectedItemsCount < this.ItemsCount;
                    else
                        return false;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Unlike select-all, inversion is offered even when every item is already selected.
        /// </summary>
        public bool CanSelectInvert
        {
            get { return (this._selectionMode == AssetSelectionMode.MultiSelect || this._selectionMode == AssetSelectionMode.SingleSelect) && this.ItemsCount > 0; }
        }
        /// <summary>
        /// Does not depend on SelectionMode.
        /// </summary>
        public bool CanSelectNone
        {
            get { return this.ItemsCount > 0 && this.SelectedItemsCount > 0; }
        }

        public bool CanRotateClockwise
        {
            get { return SelectedItemsCount > 0; }
        }

        public bool CanRotateAntiClockwise
        {
            get { return SelectedItemsCount > 0; }
        }

        public bool CanFlipHorizontally
        {
            get { return SelectedItemsCount > 0; }
        }

        public bool CanFlipVertically
        {
            get { return SelectedItemsCount > 0; }
        }

        /// <summary>
        /// Builds a new array in SelectedItems order on each call; every selected Tag must be a
        /// WebImageAsset or the cast throws.
        /// </summary>
        public WebImageAsset[] SelectedImages
        {
            get
            {
                List<WebImageAsset> usedAssets = new List<WebImageAsset>();
                foreach(ImageListViewItem selected in thumbnailListView.SelectedItems)
                {
                    usedAssets.Add((WebImageAsset)selected.Tag);
                }
                return usedAssets.ToArray();
            }
        }

        public string GetInfosString()
        {
            if (thumbnailListView.SelectedItems.Count == 1)
            {
                ImageListViewItem item = thumbnailListView.SelectedItems[0];
                // The size is given in kilobytes rounded down but at least 1: a 300-byte file
                // gives 0 and is shown as 1, a 5000-byte file as 4. The fourth format argument is
                // always empty.
                string infos = string.Format(Resources.Str_UIAssets_ImageInfoString, item.Dimensions.Width, item.Dimensions.Height, Math.Max(1L, item.FileSize / 1024L), string.Empty);
                infos = infos.Trim();
                // Every line break style is turned into a comma and space, so the resource text
                // ends up on one line.
                infos = infos.Replace("\r\n", "\n");
                infos = infos.Replace("\r", "\n");
                infos = infos.Replace("\n", ", ");
                // Two passes of halving double spaces shrink runs of up to four spaces to one; a
                // run of eight would still leave two.
                infos = infos.Replace("  ", " ");
                infos = infos.Replace("  ", " ");
                return infos;
            }
            return string.Empty;
        }

        #endregion // Probs und Event-Handler

        #region Events

        public event EventHandler SelectedImageChanged;

        #endregion // Events

        #region Actions

        /// <summary>
        /// Requires a selected item because it reads SelectedItems[0]. The dialog edits a copy of
        /// the asset, so cancelling leaves the original untouched; on OK the changes are copied
        /// back and the asset is left NeedsStoring for the next Commit. The Edit access check stays
        /// open for the whole dialog.
        /// </summary>
        public void PerformProperties()
        {
            ImageListViewItem item = thumbnailListView.SelectedItems[0];
            WebImageAsset assetOrig = item.Tag as WebImageAsset;
            if (assetOrig != null)
            {
                using (var accessTicket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, assetOrig, OutputInformation.All))
                {
                    WebImageAsset asset = new WebImageAsset(MainHost.Current.WebProject);
                    asset.CopyFrom(assetOrig, OutputInformation.All);
                    using (EditImagePropertiesFormNew form = new EditImagePropertiesFormNew())
                    {
                        form.ImageAsset = asset;
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            assetOrig.CopyFrom(asset, OutputInformation.All);
                            assetOrig.CommitState = CommitState.NeedsStoring;
                            updateImageAssetToListViewSimple(item, assetOrig);
                            this.PerformUpdateUI();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-points the item at the asset and refreshes its caption; the thumbnail is not reloaded
        /// by this method.
        /// </summary>
        static void updateImageAssetToListViewSimple(ImageListViewItem item, WebAsset asset)
        {
            item.Tag = asset;
            item.Text = asset.Name;
        }

        public void PerformMoveToOtherAlbum()
        {
            // With no album shown, the selection form gets -1 as its starting category.
            WebAssetCategory selectedAlbums = this._selectedAssetCategory;
            using (AssetCategorySelectForm form = new AssetCategorySelectForm())
            {
                form.Initialize(selectedAlbums == null ? -1 : selectedAlbums.ID, AssetType.Image);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Choosing the album already shown does nothing; with no current album any
                    // choice goes ahead.
                    if (selectedAlbums == null || form.SelectedCategoryID != selectedAlbums.ID)
                    {
                        // Pending edits are stored first; then each asset gets the new category
                        // and is stored under its own Edit access check, and the forced reload
                        // drops the moved images because only the current album is loaded.
                        this.Commit();
                        foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                        {
                            WebImageAsset asset = (WebImageAsset) item.Tag;
                            using (var accessTicket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset, OutputInformation.All))
                            {
                                asset.CategoryID = form.SelectedCategoryID;
                                asset.Store(OutputInformation.All);
                            }
                        }
                        this.ReloadGrid( true );
                    }
                }
            }
        }

        public void PerformCopyToOtherAlbum()
        {
            WebAssetCategory selectedAlbums = this._selectedAssetCategory;
            using (AssetCategorySelectForm form = new AssetCategorySelectForm())
            {
                form.Initialize(selectedAlbums == null ? -1 : selectedAlbums.ID, AssetType.Image);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Each selected asset is copied into a new asset in the chosen album and
                    // stored through DecideAndStore; the originals stay where they are.
                    this.Commit();
                    foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                    {
                        WebImageAsset asset = (WebImageAsset) item.Tag;
                        using (var accessTicket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset, OutputInformation.All))
                        {
                            WebImageAsset newAsset = new WebImageAsset(MainHost.Current.WebProject);
                            newAsset.PerformFileOperation_CopyImageAsset(asset, form.SelectedCategoryID);

                            // Konsistenzprüfung vor dem Speichern
                            ImportFileWizardFormNew.DecideAndStore(newAsset);
                        }
                    }
                    // Only a copy into the album being shown adds visible items, so only then is
                    // the grid reloaded.
                    if (selectedAlbums != null
                        && form.SelectedCategoryID == selectedAlbums.ID)
                    {
                        this.ReloadGrid( true );
                    }
                }
            }
        }

        public void PerformDelete()
        {
            if (thumbnailListView.SelectedItems.Count > 0)
            {
                // The boolean argument is true only for five or more selected items; the progress
                // object also supplies the owner window for the delete dialog.
                using (LongProgressGuiSingleThreaded longProgressGui = new LongProgressGuiSingleThreaded(this, thumbnailListView.SelectedItems.Count >= 5, LongProgressGuiSingleThreaded.CancelMode.NoCancellation))
                {
                    bool hasItems = false;
                    // Nothing happens unless at least one selected image is deletable.
                    foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                    {
                        WebImageAsset imageAsset = (WebImageAsset) item.Tag;
                        if (!imageAsset.IsNotDeletable)
                            hasItems = true;
                    }
                    if (hasItems)
                    {
                        WebImageAssetCollection coll = new WebImageAssetCollection();
                        // Every selected asset, deletable or not, passes a Delete access check and
                        // is handed to the dialog.
                        foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                        {
                            WebImageAsset imageAsset = item.Tag as WebImageAsset;
                            using (var accessTicket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Delete, imageAsset, OutputInformation.All))
                            {
                                coll.Add(imageAsset);
                            }
                        }
                        using ( DeleteUsedElementForm dlg = new DeleteUsedElementForm() )
                        {
                            dlg.SetElement(coll);
                            DialogResult rs = dlg.ShowDialog(longProgressGui.Win32Window);

                            switch (rs)
                            {
                                case DialogResult.OK:
                                    // Deletable items are gathered into a separate list first,
                                    // since removing items from the list inside a loop over
                                    // SelectedItems would alter the selection being enumerated.
                                    List<ImageListViewItem> collection = new List<ImageListViewItem>();
                                    foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                                    {
                                        if (!((WebImageAsset) item.Tag).IsNotDeletable)
                                            collection.Add(item);
                                    }
                                    foreach (ImageListViewItem c in collection)
                                    {
                                        WebImageAsset imageAsset = (WebImageAsset) c.Tag;
                                        imageAsset.Delete(OutputInformation.All);
                                        thumbnailListView.Items.Remove(c);
                                    }
                                    break;
                                // Retry means the user chose to go to a page that uses the image:
                                // the host form is closed with Cancel before that page and page
                                // item are opened.
                                case DialogResult.Retry:
                                    this.FindForm().DialogResult = DialogResult.Cancel;
                                    this.FindForm().Close();
                                    DeleteUsedElementForm.Goto(dlg.PageID, dlg.PageItemID);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        public void PerformSelectAll()
        {
            this.thumbnailListView.SelectAll();
        }

        public void PerformSelectNone()
        {
            this.thumbnailListView.ClearSelection();
        }

        /// <summary>
        /// Toggles every item in one pass; the refresh sits in finally so the list is redrawn even
        /// if toggling throws.
        /// </summary>
        public void PerformSelectInvert()
        {
            this.thumbnailListView.SuspendLayout();
            try
            {
                foreach (ImageListViewItem item in this.thumbnailListView.Items)
                {
                    item.Selected = !item.Selected;
                }
            }
            finally
            {
                this.thumbnailListView.Refresh();
                this.thumbnailListView.ResumeLayout();
            }
        }

        public void PerformMoveUp()
        {
            MoveSelectedItem(-1);
        }

        public void PerformMoveDown()
        {
            MoveSelectedItem(1);
        }

        public void PerformOrderByNameAscending()
        {
            OrderByName(true);
        }

        public void PerformOrderByNameDescending()
        {
            OrderByName(false);
        }


        /// <summary>
        /// Each selected file is rotated and overwritten on disk right away, while the asset is
        /// only marked NeedsStoring for the next Commit. item.Update between BeginEdit and EndEdit
        /// refreshes the thumbnail from the changed file, and the preview is asked to refresh once
        /// after the loop.
        /// </summary>
        public void PerformRotateClockwise()
        {
            foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
            {
                WebImageAsset imageAsset = (WebImageAsset) item.Tag;
                imageAsset.CommitState = CommitState.NeedsStoring;

                item.BeginEdit();
                var image = ImageHelper.LoadImage(item.FileName);
                try
                {
                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    ImageHelper.SaveImage(image, item.FileName);
                }
                finally
                {
                    if (image != null) image.Dispose();
                }
                item.Update();
                item.EndEdit();
            }
            notifyNeedUpdatePreview();
            PerformUpdateUI();
        }

        /// <summary>
        /// Same flow as PerformRotateClockwise, turning by 270 degrees clockwise, which is 90
        /// degrees anticlockwise.
        /// </summary>
        public void PerformRotateAnticlockwise()
        {
            foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
            {
                WebImageAsset imageAsset = (WebImageAsset) item.Tag;
                imageAsset.CommitState = CommitState.NeedsStoring;

                item.BeginEdit();
                var image = ImageHelper.LoadImage(item.FileName);
                try
                {
                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    ImageHelper.SaveImage(image, item.FileName);
                }
                finally
                {
                    if (image != null) image.Dispose();
                }
                item.Update();
                item.EndEdit();
            }
            notifyNeedUpdatePreview();
            PerformUpdateUI();
        }


        /// <summary>
        /// Stores every listed asset marked NeedsStoring and marks it Committed afterwards;
        /// candidates are gathered first and stored in a second pass. Null items or tags and assets
        /// in any other state are skipped, and with nothing pending nothing is stored. A Tag that
        /// is not a WebObjectBase makes the cast throw.
        /// </summary>
        public void Commit()
        {
            List<WebObjectBase> objectsToCommit = new List<WebObjectBase>();
            foreach (ImageListViewItem item in thumbnailListView.Items)
            {
                if ( item != null )
                {
                    WebObjectBase imageAsset = (WebObjectBase) item.Tag;
                    if (imageAsset != null && imageAsset.CommitState == CommitState.NeedsStoring)
                    {
                        objectsToCommit.Add(imageAsset);
                    }
                }
            }
            if (objectsToCommit.Count > 0)
            {
                foreach (WebObjectBase item in objectsToCommit)
                {
                    if (item != null)
                    {
                        item.Store(OutputInformation.All);
                        item.CommitState = CommitState.Committed;
                    }
                }
            }
        }

        public void PerformCopyImageToClipboard()
        {
            // Requires a selected item; nothing is copied when the asset or its Image is null.
            WebImageAsset imageAsset = (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
            if (imageAsset != null)
            {
                using (new WaitCursor(this, WaitCursorOption.NoSleep))
                {
                    Image image = imageAsset.Image;
                    if (image != null)
                    {
                        Clipboard.SetImage(image);
                    }
                }
            }
        }

        public void PerformCopyImageFilePath()
        {
            WebImageAsset imageAsset = (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
            if (imageAsset != null)
            {
                using (new WaitCursor(this, WaitCursorOption.NoSleep))
                {
                    // The clipboard gets the asset's source file name joined to the project's
                    // media images folder.
                    string path = PathHelper.Combine(MainHost.Current.WebProject.Settings.MediaImagesFolder.FullName, imageAsset.SourceFileName);
                    Clipboard.SetText(path);
                }
            }
        }

        public void PerformCopyImageObjectID()
        {
            WebImageAsset imageAsset = (WebImageAsset)thumbnailListView.SelectedItems[0].Tag;
            if (imageAsset != null)
            {
                using (new WaitCursor(this, WaitCursorOption.NoSleep))
                {
                    // The clipboard gets the image object scheme prefix followed by the asset's
                    // ObjectID.
                    string path = "oid://image/" + imageAsset.ObjectID;
                    Clipboard.SetText(path);
                }
            }
        }

        public void PerformShowReferences()
        {
            if (thumbnailListView.SelectedItems.Count == 1)
            {
                WebImageAsset asset = (WebImageAsset) thumbnailListView.SelectedItems[0].Tag;

                using( ShowImageAssetUsageFormNew form = new ShowImageAssetUsageFormNew())
                {
                    form.Initialize(asset);

                    DialogResult result = form.ShowDialog(this);
                    // Yes with a non-zero PageID means the user wants to open a page using the
                    // image, so the host form is closed with Cancel first and the page and page
                    // item are opened afterwards.
                    if ( result == DialogResult.Yes )
                    {
                        if( form.PageID != 0 )
                        {
                            this.FindForm().DialogResult = DialogResult.Cancel;
                            this.FindForm().Close();
                            DeleteUsedElementForm.Goto(form.PageID, form.PageItemID);
                        }
                    }
                }
            }
        }

        public void PerformOpenExternally()
        {
            ImageListViewItem tag = this.thumbnailListView.SelectedItems[0];
            WebImageAsset webImageAsset = tag.Tag as WebImageAsset;
            if (webImageAsset != null)
            {
                // Opens the asset's source file through the shell; requires a selected item.
                MainHost.Current.ShellExecute(webImageAsset.SourceFilePath.FullName, OutputInformation.All);
            }
        }

        public void PerformEditExternally()
        {
            WebImageAsset asset = this.thumbnailListView.SelectedItems[0].Tag as WebImageAsset;
            if (asset != null)
            {
                // The external edit is started while the Edit access check is open.
                using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, asset, OutputInformation.All))
                {
                    MainHost.Current.ExternEditManager.StartEditingItemLight(asset, OutputInformation.All);
                }
            }
        }

        public void PerformExport()
        {
            if (thumbnailListView.SelectedItems.Count > 0)
            {
                // The last export folder comes from the persisted setting, falling back to the
                // Personal special folder when none was saved.
                string desktopStr = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.SelectedPath = PersistanceHelper.RestoreValue(@"LastImageExportFolderPath", desktopStr) as string;
                dialog.ShowNewFolderButton = false;
                dialog.Description = Resources.ImageListControl_PerformExport_Select_a_folder_to_export_to;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    PersistanceHelper.SaveValue(@"LastImageExportFolderPath", dialog.SelectedPath);
                    string dstFolderPath = dialog.SelectedPath;
                    // Pairs of item caption and source file path are collected on the UI thread
                    // before the background work starts, so the worker reads only this list.
                    List<Pair<string, string>> filePaths = new List<Pair<string, string>>();
                    foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                    {
                        filePaths.Add(new Pair<string, string>(item.Text, item.FileName));
                    }

                    {
                        using (BackgroundWorkerLongProgressGui longProgressGui = new BackgroundWorkerLongProgressGui(MainHost.Current, delegate(object sender, DoWorkEventArgs e)
                                                                                                                                          {
                            foreach (Pair<string, string> filePath in filePaths)
                            {
                                // The target name is the caption without extension plus the source
                                // file's extension: caption Logo and file x.png give Logo.png, and
                                // if that exists a new GUID is inserted before the extension. The
                                // worker cannot be cancelled.
                                string dstFileName = PathHelper.Combine(dstFolderPath, PathHelper.GetNameWithoutExtension(filePath.First) + PathHelper.GetExtension(filePath.Second));
                                if (File.Exists(dstFileName))
                                {
                                    dstFileName = PathHelper.Combine(dstFolderPath, PathHelper.GetNameWithoutExtension(filePath.First) + Guid.NewGuid().ToString() + PathHelper.GetExtension(filePath.Second));
                                }
                                File.Copy(filePath.Second, dstFileName);
                            }
                                                                                                                       },
                                                                                                                               Resources.ImageListControl_PerformExport_Exporting_images__please_wait___
                                                                                                                               ,
                                                                                                                               BackgroundWorkerLongProgressGui.CancellationMode.NonCancelable))
                        {
                        }
                        // The export folder is opened in the shell once the progress object has
                        // been disposed.
                        MainHost.Current.ShellExecute(dialog.SelectedPath, OutputInformation.All);
                    }
                }
            }
        }

        public void PerformWorkflowShowVersions()
        {
            // Pending edits are stored before the version form opens. On OK the item is retagged,
            // and if the asset is still marked NeedsStoring only its version IDs are stored here.
            Commit();
            ImageListViewItem item = thumbnailListView.SelectedItems[0];
            WebImageAsset imageAsset = (WebImageAsset) item.Tag;
            using (WorkflowStackAndHistoryForm form = new WorkflowStackAndHistoryForm())
            {
                form.Entity = imageAsset;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    updateImageAssetToListViewSimple(item, imageAsset);
                    if (imageAsset.CommitState == CommitState.NeedsStoring)
                    {
                        imageAsset.StoreVersionIDs();
                    }
                    this.PerformUpdateUI();
                }
            }
        }

        public void PerformWorkflowForward()
        {
            using ( new WaitCursor( this ) )
            {
                // All selected assets are passed to the main form; the UI is refreshed only when
                // it reports OK.
                WebAssetCollection assets = new WebAssetCollection();
                foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                {
                    WebAsset asset = (WebAsset) item.Tag;
                    assets.Add(asset);
                }
                if ( MainHost.Current.MainForm.ForwardAssets(assets) == DialogResult.OK )
                    this.PerformUpdateUI();
            }
        }

        public void PerformWorkflowRelease()
        {
            using ( new WaitCursor( this ) )
            {
                WebAssetCollection assets = new WebAssetCollection();
                foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                {
                    WebAsset asset = item.Tag as WebAsset;
                    assets.Add(asset);
                }
                if ( MainHost.Current.MainForm.ReleaseAssets(assets) == DialogResult.OK )
                    this.PerformUpdateUI();
            }
        }

        /// <summary>
        /// For each selected image, under its Edit access check, the last imported file is reused
        /// when it still exists; otherwise the user browses for a replacement starting from that
        /// path, and cancelling counts the image as not reimported. Three selected with two files
        /// present and one dialog cancelled gives 2 reimported and 1 not. After the result form,
        /// each reimported asset is refreshed and retagged so the list shows its new state.
        /// </summary>
        public void PerformReimportFromSameLocation()
        {
            if (thumbnailListView.SelectedItems.Count > 0)
            {
                using (new WaitCursor(this))
                {
                    int reImportedCount = 0;
                    int notImportedCount = 0;
                    List<ImageListViewItem> reimportedImageAssetList = new List<ImageListViewItem>();
                    foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                    {
                        WebImageAsset imageAsset = (WebImageAsset) item.Tag;
                        using (var accessTicket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, imageAsset, OutputInformation.All))
                        {
                            if (imageAsset.LastImportedFilePath.Exists)
                            {
                                imageAsset.PerformFileOperation_ReImport(imageAsset.LastImportedFilePath);

                                // Konsistenzprüfung vor dem Speichern
                                ImportFileWizardFormNew.DecideAndStore(imageAsset);
                                reimportedImageAssetList.Add(item);
                                reImportedCount++;
                            }
                            else
                            {
                                FileInfo ff = browseForFile(imageAsset.LastImportedFilePath.FullName);
                                if (ff != null && ff.Exists)
                                {
                                    imageAsset.PerformFileOperation_ReImport(ff);
                                    // Konsistenzprüfung vor dem Speichern
                                    ImportFileWizardFormNew.DecideAndStore(imageAsset);
                                    reimportedImageAssetList.Add(item);
                                    reImportedCount++;
                                }
                                else
                                {
                                    notImportedCount++;
                                }
                            }
                        }
                    }
                    notifyNeedUpdatePreview();
                    using (ReImportResultForm form = new ReImportResultForm())
                    {
                        form.Initialize(reImportedCount, notImportedCount);
                        form.ShowDialog(this);
                    }
                    foreach (ImageListViewItem item in reimportedImageAssetList)
                    {
                        WebImageAsset t1 = (WebImageAsset) item.Tag;
                        t1.Refresh();
                        updateImageAssetToListViewSimple(item, t1);
                    }
                }
            }
        }

        /// <summary>
        /// Shows an image-file picker owned by the active form, with the given path as initial
        /// directory; returns null when the user cancels or no file name comes back.
        /// </summary>
        static FileInfo browseForFile(string initial)
        {
            using ( OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Filter = Resources.Str_UIPageItems_ImageFiles + @"|*.bmp;*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.gif";
                fileDialog.FilterIndex = 0;
                fileDialog.InitialDirectory = initial;
                fileDialog.CheckFileExists = true;
                fileDialog.Multiselect = false;
            
                if(fileDialog.ShowDialog(Form.ActiveForm)==DialogResult.OK)
                {
                    return string.IsNullOrEmpty( fileDialog.FileName ) ? null : new FileInfo( fileDialog.FileName );
                }
                return null;
            }
        }

        /// <summary>
        /// Same flow as PerformReimportFromSameLocation, except that a file dialog appears for
        /// every selected image whether or not its last imported file still exists.
        /// </summary>
        public void PerformReimportFromOtherLocation()
        {
            if (thumbnailListView.SelectedItems.Count > 0)
            {
                using (new WaitCursor(this))
                {
                    int reImportedCount = 0;
                    int notImportedCount = 0;
                    List<ImageListViewItem> reimportedImageAssetList = new List<ImageListViewItem>();
                    foreach (ImageListViewItem item in thumbnailListView.SelectedItems)
                    {
                        WebImageAsset imageAsset = (WebImageAsset) item.Tag;
                        using (var accessTicket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, imageAsset, OutputInformation.All))
                        {
                            FileInfo ff = browseForFile(imageAsset.LastImportedFilePath.FullName);
                            if (ff != null && ff.Exists)
                            {
                                imageAsset.PerformFileOperation_ReImport(ff);
                                // Konsistenzprüfung vor dem Speichern
                                ImportFileWizardFormNew.DecideAndStore(imageAsset);
                                reimportedImageAssetList.Add(item);
                                reImportedCount++;
                            }
                            else
                            {
                                notImportedCount++;
                            }
                        }
                    }
                    notifyNeedUpdatePreview();
                    using (ReImportResultForm form = new ReImportResultForm())
                    {
                        form.Initialize(reImportedCount, notImportedCount);
                        form.ShowDialog(this);
                    }
                    foreach (ImageListViewItem item in reimportedImageAssetList)
                    {
                        WebImageAsset t1 = (WebImageAsset) item.Tag;
                        t1.Refresh();
                        updateImageAssetToListViewSimple(item, t1);
                    }
                }
            }
        }

        /// <summary>
        /// Raises NeedUpdatePreview; called after rotation, image editing and reimport have changed
        /// files on disk.
        /// </summary>
        void notifyNeedUpdatePreview()
        {
            var evt = this.NeedUpdatePreview;
            if (evt != null)
                evt(this, EventArgs.Empty);
        }

        public event EventHandler NeedUpdatePreview;

        #endregion // Actions

        #region Other

        /// <summary>
        /// Only stores the flag; menu items pick it up on the next DoUpdateUI.
        /// </summary>
        public void NotifyWorkflowChanged(bool workflowEnabled)
        {
            this.isWorkflowEnabled = workflowEnabled;
        }

        /// <summary>
        /// The album being shown; null means the list is empty.
        /// </summary>
        private WebAssetCategory _selectedAssetCategory;
        /// <summary>
        /// Album shown before the last NotifyAlbumChanged; ReloadGrid compares its ID with the
        /// current one.
        /// </summary>
        private WebAssetCategory _previousSelectedAssetCategory;
        /// <summary>
        /// Guards reload against re-entry while it is running.
        /// </summary>
        private bool _insideReload;

        public void NotifyAlbumChanged(WebAssetCategory selectedAlbum)
        {
            // The old album is remembered before the new one is set, so ReloadGrid can tell
            // whether the album really changed.
            this._previousSelectedAssetCategory = this._selectedAssetCategory;
            this._selectedAssetCategory = selectedAlbum;
            this.ReloadGrid(false);
            this.PerformUpdateUI();
            // After loading, the first item is selected unless automatic selection is turned off.
            if (!this._dontSelectAssetAutomatically && this.thumbnailListView.Items.Count > 0)
            {
                this.thumbnailListView.Items[0].Selected = true;
            }
        }

        public void ReloadGrid(bool force)
        {
            // Reloads when forced, when either album is null or when the IDs differ: switching
            // from album 7 to 7 without force keeps the items, 7 to 9 reloads, and a null album
            // clears the list.
            if (force || this._selectedAssetCategory == null || this._previousSelectedAssetCategory == null || this._previousSelectedAssetCategory.ID != this._selectedAssetCategory.ID)
            {
                reload(this._selectedAssetCategory);
                this.PerformUpdateUI();
            }
        }

        void reload()
        {
            reload(this._selectedAssetCategory);
        }
        private void reload(WebAssetCategory imageAssetCategory)
        {
            if (!this._insideReload)
            {
                // A call made while a reload is already running returns at once.
                this._insideReload = true;
                try
                {
                    this._selectedAssetCategory = imageAssetCategory;
                    // Pending edits are stored before the items holding them are cleared, so no
                    // NeedsStoring change is lost by the reload.
                    this.Commit();
                    if (this._selectedAssetCategory == null)
                    {
                        this.thumbnailListView.Items.Clear();
                    }
                    else
                    {
                        // Only the live version of each asset in the album is loaded.
                        WebImageAssetCollection assets =
                            MainHost.Current.WebProject.AssetManager.GetImageAssetsByCategoryID(
                                this._selectedAssetCategory.ID,
                                new OutputInformation(VersioningVersion.Live));
                        addImageAssetsToListView(assets);
                    }
                    // Called directly because the items were replaced, so menu states and
                    // SelectedImageChanged subscribers see the new list.
                    thumbnailListView_SelectionChanged(null, null);
                }
                finally
                {
                    this._insideReload = false;
                }
            }
        }

        bool _dontSelectAssetAutomatically = false;

        void addImageAssetsToListView(IEnumerable<WebImageAsset> assets)
        {
            // Existing items are removed even when assets is null; new items are added in a single
            // AddRange call.
            thumbnailListView.Items.Clear();
            if (assets != null)
            {
                List<ImageListViewItem> itemList = new List<ImageListViewItem>();
                foreach (WebImageAsset asset in assets)
                {
                    var item = addImageAssetToListViewSimple(asset);
                    itemList.Add(item);
                }
                thumbnailListView.Items.AddRange(itemList.ToArray());
            }
            thumbnailListView.Refresh();
        }

        /// <summary>
        /// The item is built from the asset's full source path, which later code reads back as
        /// item.FileName, and the asset is marked Committed because it was just loaded.
        /// </summary>
        static ImageListViewItem addImageAssetToListViewSimple(WebAssetWithPhysicalFile asset)
        {
            ImageListViewItem retval = new ImageListViewItem(asset.SourceFilePath.FullName);
            asset.CommitState = CommitState.Committed;
            retval.Tag = asset;
            retval.Text = asset.Name;
            return retval;
        }

        /// <summary>
        /// Also called by reload with null arguments; menu states are refreshed before
        /// SelectedImageChanged is raised.
        /// </summary>
        private void thumbnailListView_SelectionChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
            var evt = this.SelectedImageChanged;
            if (evt != null)
                evt(this, EventArgs.Empty);
        }

        private void propertiesContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformProperties();
        }

        private void openContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformOpenExternally();
        }

        private void showversionsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PerformWorkflowShowVersions();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PerformWorkflowForward();
        }

        private void releaseImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformWorkflowRelease();
        }

        private void moveUpContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformMoveUp();
        }

        private void moveDownContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformMoveDown();
        }

        private void showReferences2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformShowReferences();
        }

        private void deleteContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformDelete();
        }

        private void moveContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformMoveToOtherAlbum();
        }

        private void importContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Import is not done here; the click only raises NeedPerformImport for the host to
            // handle.
            var evt = NeedPerformImport;
            if(evt!=null)
                evt( this, EventArgs.Empty );
        }

        private void reimportFromOtherLocationContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformReimportFromOtherLocation();
        }

        private void reimportFromSameLocationContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformReimportFromSameLocation();
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerformExport();
        }

        public event EventHandler NeedPerformImport;
        /// <summary>
        /// Raised by DoUpdateUI; a handler sets Cancel to disable the import menu item.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler NeedCanImport;

        private void ImageListControl_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // With workflow turned off in the project settings, the workflow items and their
                // separator are hidden outright; otherwise their enabled state follows
                // isWorkflowEnabled in DoUpdateUI.
                if (!MainHost.Current.WebProject.Settings.IsWorkflowEnabled)
                {
                    this.toolStripSeparator11.Visible = this.showversionsToolStripMenuItem1.Visible = this.releaseImageToolStripMenuItem.Visible = this.toolStripMenuItem1.Visible = false;
                }

                Form form = this.FindForm();
                if (form != null)
                {
                    // Column widths are saved when the host form closes.
                    form.Closing += form_Closing;
                }

                // Restoring also applies the settings and stores them back.
                this.restoreViewInfo();
            }
        }

        void form_Closing(object sender, CancelEventArgs e)
        {
            this.thumbnailListView.SaveColumnWidths();
        }
        void storeViewInfo()
        {
            // Persisted under the fixed key that restoreViewInfo reads back.
            PersistanceHelper.SaveValue("AssetManagementImagesForm.ViewInfo", ImageListViewInfo.Serialize(viewInfo));
        }

        private ImageListViewInfo _viewInfo;

        void restoreViewInfo()
        {
            // Whatever Deserialize returns becomes the current setting; if that is null, the
            // viewInfo getter creates the default on first use.
            this._viewInfo = ImageListViewInfo.Deserialize(PersistanceHelper.RestoreValue("AssetManagementImagesForm.ViewInfo") as string);
            applyViewInfo();
        }

        void applyViewInfo()
        {
            // Thumbnail mode sets size and view and swaps the renderer only when the wanted one
            // differs from the current one, as tracked by _isCurrentRendererTilesRenderer; Details
            // mode only switches the view, and any other mode throws.
            switch (viewInfo.ViewMode)
            {
                case ImageListViewMode.Thumbnails:
                    this.thumbnailListView.ThumbnailSize = viewInfo.ThumbnailSize;
                    this.thumbnailListView.View = Manina.Windows.Forms.View.Thumbnails;
                    if (viewInfo.ShowDetailsOnThumbnails)
                    {
                        if ( ! this._isCurrentRendererTilesRenderer )
                        {
                            this.thumbnailListView.SetRenderer(new TilesRenderer());
                            this._isCurrentRendererTilesRenderer = true;
                        }
                    }
                    else
                    {
                        if ( this._isCurrentRendererTilesRenderer )
                        {
                            this.thumbnailListView.SetRenderer(new DefaultRenderer());
                            this._isCurrentRendererTilesRenderer = false;
                        }
                    }

                    break;
                case ImageListViewMode.Details:
                    this.thumbnailListView.View = Manina.Windows.Forms.View.Details;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // Each applied change refreshes menu states and is persisted immediately.
            this.PerformUpdateUI();
            this.storeViewInfo();
        }

        private void viewThumbnails48x48ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each size item builds a fresh setting that keeps only the details-on-thumbnails
            // flag; it reads _viewInfo directly, so restoreViewInfo or the viewInfo getter must
            // have set it first.
            this._viewInfo = new ImageListViewInfo { ViewMode = ImageListViewMode.Thumbnails, ThumbnailSize = new Size(48, 48) , ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails};
            this.applyViewInfo();
        }

        private void viewThumbnails96x96ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._viewInfo = new ImageListViewInfo { ViewMode = ImageListViewMode.Thumbnails, ThumbnailSize = new Size(96, 96) , ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails};
            this.applyViewInfo();
        }

        private void viewThumbnails120x120ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._viewInfo = new ImageListViewInfo { ViewMode = ImageListViewMode.Thumbnails, ThumbnailSize = new Size(120, 120) , ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails};
            this.applyViewInfo();
        }

        private void viewThumbnails150x150ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._viewInfo = new ImageListViewInfo { ViewMode = ImageListViewMode.Thumbnails, ThumbnailSize = new Size(150, 150), ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails };
            this.applyViewInfo();
        }

        private void viewThumbnails200x200ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._viewInfo = new ImageListViewInfo { ViewMode = ImageListViewMode.Thumbnails, ThumbnailSize = new Size(200, 200) , ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails};
            this.applyViewInfo();
        }

        private void viewDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._viewInfo = new ImageListViewInfo { ViewMode = ImageListViewMode.Details , ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails};
            this.applyViewInfo();
        }

        public bool IsThumbnailsMode48
        {
            get
            {
                // Only the width is compared, since every size set by this control is square.
                return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 48;
            }
        }
        public bool IsThumbnailsMode96
        {
            get
            {
                return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 96;
            }
        }
        public bool IsThumbnailsMode120
        {
            get
            {
                return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 120;
            }
        }
        public bool IsThumbnailsMode150
        {
            get
            {
                return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 150;
            }
        }
        public bool IsThumbnailsMode200
        {
            get
            {
                return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 200;
            }
        }
        public bool IsDetailsMode
        {
            get
            {
                return viewInfo.ViewMode == ImageListViewMode.Details;
            }
        }
        public bool WantShowDetailsOnThumbnails
        {
            get
            {
                return this.viewInfo.ShowDetailsOnThumbnails;
            }
        }

        /// <summary>
        /// Creates and keeps the default setting on first access when none was restored.
        /// </summary>
        ImageListViewInfo viewInfo
        {
            get
            {
                return this._viewInfo ?? (this._viewInfo = ImageListViewInfo.CreateDefault());
            }
        }
        public void SetThumbnailsMode48()
        {
            // The public setters reuse the menu handlers with null sender and arguments.
            this.viewThumbnails48x48ToolStripMenuItem_Click(null, null);
        }
        public void SetThumbnailsMode96()
        {
            this.viewThumbnails96x96ToolStripMenuItem_Click(null, null);
        }
        public void SetThumbnailsMode120()
        {
            this.viewThumbnails120x120ToolStripMenuItem_Click(null, null);
        }
        public void SetThumbnailsMode150()
        {
            this.viewThumbnails150x150ToolStripMenuItem_Click(null, null);
        }
        public void SetThumbnailsMode200()
        {
            this.viewThumbnails200x200ToolStripMenuItem_Click(null, null);
        }
        public void SetWantShowDetailsOnThumbnails()
        {
            this.showDetailsOnThumbnailsToolStripMenuItem_Click(null, null);
        }
        public void SetDetailsMode()
        {
            this.viewDetailsToolStripMenuItem_Click(null, null);
        }

        #endregion // Other

        private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Check marks are taken from the current setting each time the View menu opens.
            this.viewThumbnails48x48ToolStripMenuItem.Checked = this.IsThumbnailsMode48;
            this.viewThumbnails96x96ToolStripMenuItem.Checked = this.IsThumbnailsMode96;
            this.viewThumbnails120x120ToolStripMenuItem.Checked = this.IsThumbnailsMode120;
            this.viewThumbnails150x150ToolStripMenuItem.Checked = IsThumbnailsMode150;
            this.viewThumbnails200x200ToolStripMenuItem.Checked = this.IsThumbnailsMode200;
            this.viewDetailsToolStripMenuItem.Checked = this.IsDetailsMode;
            
            this.showDetailsOnThumbnailsToolStripMenuItem.Checked = this.WantShowDetailsOnThumbnails;
        }

        private void thumbnailListView_DragDrop(object sender, DragEventArgs e)
        {
            // After a drag reorder, the list is asked to make sure every item's order position is
            // set, synchronously.
            this.thumbnailListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, Zeta.EnterpriseLibrary.Windows.Sorting.AsynchronousMode.Synchronous, OutputInformation.All);
        }

        private void rotateClockwise90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PerformRotateClockwise();
        }

        private void rotateAnticlockwise90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PerformRotateAnticlockwise();
        }

        /// <summary>
        /// Selects and focuses the first item whose asset ID matches and scrolls it into view; with
        /// no match the selection is simply cleared. Every item's Tag must be a WebImageAsset.
        /// </summary>
        public void SelectImage(int imageAssetID)
        {
            this.thumbnailListView.ClearSelection();
            foreach (ImageListViewItem item in this.thumbnailListView.Items)
            {
                WebImageAsset imageAsset = (WebImageAsset) item.Tag;
                if (imageAsset.ID == imageAssetID)
                {
                    this.thumbnailListView.Focus(); 
                    this.thumbnailListView.Select();
                    item.Selected = true;
                    item.Focused = true;
                    this.thumbnailListView.EnsureVisible(item.Index);
                    break;
                }
            }
        }
        
        private void MoveSelectedItem(int by)
        {
            this.thumbnailListView.SuspendLayout();
            try
            {
                this.thumbnailListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, Zeta.EnterpriseLibrary.Windows.Sorting.AsynchronousMode.Synchronous, OutputInformation.All);
                // Order positions are ensured both before and after the one-step move; a positive
                // step moves down, zero or a negative step moves up.
                if (by > 0)
                {
                    this.thumbnailListView.MoveItemDownByOne(this.thumbnailListView.SelectedItems[0]);
                }
                else
                {
                    this.thumbnailListView.MoveItemUpByOne(this.thumbnailListView.SelectedItems[0]);
                }
                this.thumbnailListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, Zeta.EnterpriseLibrary.Windows.Sorting.AsynchronousMode.Synchronous, OutputInformation.All);
            }
            finally
            {
                this.thumbnailListView.Refresh();
                this.thumbnailListView.ResumeLayout();
            }
        }
        int getColumnIndexByType(ColumnType columnType)
        {
            foreach (ImageListView.ImageListViewColumnHeader col in this.thumbnailListView.Columns)
            {
                if (col.Type == columnType)
                {
                    // Returns the header's DisplayIndex, or -1 when no column of that type exists.
                    return col.DisplayIndex;
                }
            }
            return -1;
        }
        private void OrderByName(bool ascending)
        {
            this.thumbnailListView.SuspendLayout();
            try
            {
                // The list is sorted by the name column, the new order is turned into order
                // positions and committed, then sorting is switched off and the list is reloaded,
                // so afterwards the stored positions rather than a live sort define the order.
                this.thumbnailListView.SortOrder = ascending ? SortOrder.Ascending : SortOrder.Descending;
                this.thumbnailListView.SortColumn = getColumnIndexByType(ColumnType.Name);
                this.thumbnailListView.Sort();
                this.thumbnailListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, Zeta.EnterpriseLibrary.Windows.Sorting.AsynchronousMode.Synchronous, OutputInformation.All);
                this.Commit();
                this.thumbnailListView.SortOrder = SortOrder.None;
                this.thumbnailListView.SortColumn = -1;
                this.reload();
            }
            finally
            {
                this.thumbnailListView.Refresh();
                this.thumbnailListView.ResumeLayout();
            }
        }

        bool _isCurrentRendererTilesRenderer = false;

        /// <summary>
        /// The editor works on a temporary copy, so cancelling leaves the source file unchanged; on
        /// OK the copy overwrites the source, the asset is marked NeedsStoring and the thumbnail
        /// and preview refresh. The temporary file is deleted in every case, including when copying
        /// or the editor throws.
        /// </summary>
        public void PerformEditImage()
        {
            ImageListViewItem item = thumbnailListView.SelectedItems[0];
            WebImageAsset imageAssetOrig = item.Tag as WebImageAsset;
            if (imageAssetOrig != null)
            {
                using (var accessTicket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, imageAssetOrig, OutputInformation.All))
                {
                    FileInfo oldFile = imageAssetOrig.SourceFilePath;
                    FileInfo tempFile = new WebImageAssetController(imageAssetOrig).GetTemporaryImageFilePath();
                    try
                    {
                        ProducerFileHelper.CopyFile(oldFile, tempFile);
                        using (ImageEditFormNew form = new ImageEditFormNew())
                        {
                            form.ImageFilePath = tempFile.FullName;
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                ProducerFileHelper.CopyFile(tempFile, oldFile);
                                imageAssetOrig.CommitState = CommitState.NeedsStoring;
                                updateImageAssetToListViewSimple(item, imageAssetOrig);
                                item.Update();
                                this.thumbnailListView.Refresh();
                                this.notifyNeedUpdatePreview();
                            }
                        }
                    }
                    finally
                    {
                        SafeFileOperations.SafeDeleteFile(tempFile.FullName);
                    }
                }
            }
        }

        private void editImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PerformEditImage();
        }

        private void showDetailsOnThumbnailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the flag on the current setting in place, keeping mode and size.
            this.viewInfo.ShowDetailsOnThumbnails = !this.viewInfo.ShowDetailsOnThumbnails;
            this.applyViewInfo();
        }

        private void thumbnailListView_CacheError(object sender, CacheErrorEventArgs e)
        {
            // Thumbnail cache errors are only logged.
            LogCentral.Current.LogError(e.Error);
        }
    }
}
