/*
 * Shows the current web project's image albums (asset categories of type Image) in a list box,
 * with New, Rename and Delete bar buttons that also appear in its context menu. Initialize fills
 * the list and selects a requested album, or one restored from a persisted ID that form_Closing
 * saves again when the parent form closes. Selection changes go through PerformUpdateUI and
 * DoUpdateUI to set the buttons' enabled state, then raise SelectedAlbumChanged. Import and paste
 * add image assets to the selected album and raise events so the hosting form reloads its image
 * list, focuses it and selects the new image. Dropping files whose names match image assets onto
 * another album moves those assets into it and removes them from the hosting
 * AssetManagementImagesForm's image list view.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Tools;
using EltaTor.Tools.Imaging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.AlbumList;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
namespace NorvoFen.Main.Assets.Images.Main
{
    /// <summary>
    /// Zeigt die Albumliste eines Webprojektes in einer Listbox an. Außerdem stehen dort die üblichen Buttons
    /// Neu, Umbenennen und Löschen zur Verfügung.
    /// </summary>
    public class AlbumListControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Key under which form_Closing stores the selected album's ID and from which the
        /// parameterless Initialize reads it back.
        /// </summary>
        public const string CategoryPersistanceKey = @"LastSelectedFileAssetAlbumID";
        private IContainer components;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Wrapper around the album list box; every handler and query goes through its
        /// EffectiveListBox, whose items are the WebAssetCategory objects added by Initialize and
        /// buttonNew_Click.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.AlbumList.MyAlbumListBoxWithPaddingControl categoriesListBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem buttonNew;
        private DevExpress.XtraBars.BarButtonItem buttonRename;
        private DevExpress.XtraBars.BarButtonItem buttonDelete;

        #region Constructor

        /// <summary>
        /// Konstruktor, Anlegen der Designkomponenten. Setzen von Ereignishandlern.
        /// </summary>
        public AlbumListControl()
        {
            // Designer setup has to run first so that categoriesListBox exists before its inner
            // list box is wired up below.
            InitializeComponent();

            if (!DesignMode)
            {
                var lb = categoriesListBox.EffectiveListBox;

                // Dropping is enabled on the inner list box, because drag events are raised there
                // and not on the wrapper.
                lb.AllowDrop = true;

                lb.SelectedIndexChanged += listBox_SelectedIndexChanged;
                lb.DragOver += listBox_DragOver;
                lb.DragDrop += listBox_DragDrop;

                CanShowContextMenu = true;
            }
        }

        private void listBox_DragOver(object sender, DragEventArgs e)
        {
            // Move is offered only when the pointer is over an album other than the selected one
            // and the data holds at least one existing file path; otherwise None is shown.
            e.Effect = isValidDragDestination(e) && isValidDragSource(e) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void listBox_DragDrop(object sender, DragEventArgs e)
        {
            // Logs the drop arguments for tracing before anything is checked.
            Trace.TraceInformation($@"{e.ToStringOrDefault()}");

            // The same two checks as in listBox_DragOver guard the drop, so the index computed
            // below is non-negative and the target is not the selected album.
            if (isValidDragDestination(e) && isValidDragSource(e))
            {
                using (var waitCursor = new WaitCursor(this, WaitCursorOption.ChangeCursor))
                {
                    var webProject = MainHost.Instance.WebProject;
                    var changedImageIDs = new List<int>();
                    var somethingChanged = false;

                    var albumListBox = categoriesListBox.EffectiveListBox;
                    // e.X and e.Y are screen coordinates; they are converted to the inner list
                    // box's client coordinates before hit testing.
                    var p = new Point(e.X, e.Y);
                    p = albumListBox.PointToClient(p);

                    var index = albumListBox.IndexFromPoint(p);

                    // The cast relies on the list holding only WebAssetCategory items.
                    var targetAlbum = (WebAssetCategory) albumListBox.Items[index];

                    var filePaths = tryGetFilePaths(e);
                    foreach (var filePath in filePaths)
                    {
                        // Each dropped file is matched to an image asset by its bare file name
                        // against working-copy file names; files with no matching asset are
                        // ignored.
                        var fileData = new ZlpFileInfo(filePath);
                        var webImageAsset = webProject.AssetManager.GetImageAssetByWorkingCopyFileName(fileData.Name);

                        // Assets already in the target album are skipped, so somethingChanged
                        // stays false when nothing actually moves.
                        if (webImageAsset != null && targetAlbum.ID != webImageAsset.CategoryID)
                        {
                            // The category change and Store happen inside the scope returned by
                            // the edit access check for this asset.
                            using (webProject.AccessControlCentral.Check(AccessOperation.Edit, webImageAsset))
                            {
                                webImageAsset.CategoryID = targetAlbum.ID;
                                webImageAsset.Store();
                                somethingChanged = true;

                                // The moved IDs are collected so that exactly those images can be
                                // removed from the image list afterwards.
                                changedImageIDs.Add(webImageAsset.ID);
                            }
                        }
                    }

                    if (somethingChanged)
                    {
                        // The cast assumes this control sits on an AssetManagementImagesForm; the
                        // moved images are taken out of that form's image list view.
                        var imageListControl = ((AssetManagementImagesForm) FindForm()).ImageListView;
                        imageListControl.UnderlyingListView.RemoveFromView(changedImageIDs);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the FileDrop paths that are non-empty and name an existing file; returns an
        /// empty array when there is no data, no file-drop format, or no path exists.
        /// </summary>
        private static string[] tryGetFilePaths(DragEventArgs e)
        {
            var result = new List<string>();
            if (e?.Data != null)
            {
                var items = e.Data.GetData(DataFormats.FileDrop) as string[];
                items?.ForEach(s =>
                {
                    if (!string.IsNullOrEmpty(s) && ZlpIOHelper.FileExists(s))
                    {
                        result.Add(s);
                    }
                });
            }
     
            return result.ToArray();
        }

        private bool isValidDragSource(DragEventArgs e)
        {
            // Reads the drop data again on each call, so every DragOver re-examines the file list.
            return tryGetFilePaths(e).Length > 0;
        }

        private bool isValidDragDestination(DragEventArgs e)
        {
            var albumListBox = categoriesListBox.EffectiveListBox;

            var p = new Point(e.X, e.Y);
            p = albumListBox.PointToClient(p);

            var index = albumListBox.IndexFromPoint(p);
            // IndexFromPoint gives a negative index when the point is not over an item. Example:
            // hovering over index 2 while SelectedIndex is 2 gives false; over index 3 it gives
            // true.
            var result = index >= 0 && !(albumListBox.SelectedIndex == index);

            return result;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Handelt es sich bei der selektierten Kategorie um eine die umbenannt werden kann?
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanRename
        {
            // Forces a UI update first, so the returned flag is the one DoUpdateUI has just set
            // from the current selection.
            get { PerformUpdateUI(); return buttonRename.Enabled; }
        }
        
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanNew
        {
            // DoUpdateUI never changes buttonNew, so this reports whatever Enabled state the
            // button otherwise has.
            get { PerformUpdateUI(); return buttonNew.Enabled; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanDelete
        {
            get { PerformUpdateUI(); return buttonDelete.Enabled; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebAssetCategory SelectedAlbum
        {
            get
            {
                // Returns the first selected album, or null when nothing is selected.
                WebAssetCategory selectedCategory;

                if (categoriesListBox.EffectiveListBox.SelectedItems.Count > 0)
                {
                    var result = categoriesListBox.EffectiveListBox.SelectedItems[0];
                    selectedCategory = (WebAssetCategory) result;
                }
                else
                {
                    selectedCategory = null;
                }

                return selectedCategory;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedItemsCount
        {
            get { return categoriesListBox.EffectiveListBox.SelectedItems.Count; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ItemsCount
        {
            get { return categoriesListBox.EffectiveListBox.Items.Count; }
        }

        #endregion

        #region ImportTechnikalCandy

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanImport
        {
            // Import needs exactly one selected album; it is false for zero and for several.
            get { return categoriesListBox.EffectiveListBox.SelectedItems.Count == 1; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanPasteFromClipboard
        {
            // True for a bitmap on the system clipboard or for image assets placed by
            // ProducerClipboard; PerformPasteFromClipboard tests the two sources in the same
            // order.
            get { return System.Windows.Forms.Clipboard.ContainsImage() || ProducerClipboard.IsImageAssetOnClipboard; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebAssetCategory[] SelectedAlbums
        {
            // Returns an empty array when nothing is selected.
            get { return categoriesListBox.EffectiveListBox.SelectedItems.Cast<WebAssetCategory>().ToArray(); }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanShowContextMenu { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initialisierung: Registrieren von Ereignishandlern, Füllen der ListBox mit Fotoalben
        /// </summary>
        public void Initialize(bool onlyShowIfHasImages)
        {
            // Uses the album ID saved by form_Closing; if no listed album has that ID, the other
            // overload falls back to the first album.
            Initialize(ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(CategoryPersistanceKey)), onlyShowIfHasImages);
        }

        public void Initialize(int categoryID, bool onlyShowIfHasImages)
        {
            var lb = categoriesListBox.EffectiveListBox;

            // The list is rebuilt from scratch each time, so the only selection kept is the album
            // matching categoryID.
            lb.Items.Clear();
            var categories = MainHost.Instance.WebProject.AssetManager.GetAssetCategoriesByType(AssetType.Image);

            if (categories != null)
            {
                foreach (var category in categories)
                {
                    // With onlyShowIfHasImages set, albums without images are left out, even the
                    // one whose ID was requested.
                    if (!onlyShowIfHasImages || category.HasImages())
                    {
                        var newIndex = lb.Items.Add(category);
                        if (category.ID == categoryID)
                        {
                            // If several categories carry the requested ID, the last one added
                            // ends up selected.
                            lb.SelectedIndex = newIndex;
                        }
                    }
                }

                // Falls back to the first album when no ID matched; an empty list stays without a
                // selection, and a null category result leaves the list empty.
                if (lb.SelectedItems.Count <= 0 && lb.Items.Count > 0)
                {
                    lb.SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region User Interface Updating
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // No updates happen in the designer or while the host is exiting.
            if (DesignMode || MainHost.Instance.IsExiting)
            {
                return;
            }

            // UuiController decides whether this update request is processed; the buttons are only
            // recomputed when it is.
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                var lb = categoriesListBox.EffectiveListBox;

                // Rename and Delete both act on SelectedItems[0], so they are enabled only when
                // exactly one album is selected.
                if (lb.SelectedItems.Count == 1)
                {
                    buttonRename.Enabled = true;
                    buttonDelete.Enabled = true;
                }
                else
                {
                    buttonRename.Enabled = false;
                    buttonDelete.Enabled = false;
                }
            }
        }
        #endregion

        #region Menu Command Simulation
        /// <summary>
        /// Simulieren des Umbenennen-Clicks des Buttons (nach außen orientierte Methode)
        /// </summary>
        public void PerformRename()
        {
            // buttonRename_Click expects exactly one selected album, which CanRename reports.
            buttonRename.PerformClick();
        }

        /// <summary>
        /// Simulieren des Neu-Clicks des Buttons (nach außen orientierte Methode)
        /// </summary>
        public void PerformNew()
        {
            buttonNew.PerformClick();
        }

        /// <summary>
        /// Simulieren des Löschen-Clicks des Buttons (nach außen orientierte Methode)
        /// </summary>
        public void PerformDelete()
        {
            // buttonDelete_Click also expects exactly one selected album; CanDelete reports that.
            buttonDelete.PerformClick();
        }
        #endregion

        #region Public Events

        /// <summary>
        /// Raised on every selection change and after an import into the already selected album.
        /// </summary>
        public event EventHandler SelectedAlbumChanged;
        /// <summary>
        /// Raised after import and paste so the host reloads its image list for the new assets.
        /// </summary>
        public event EventHandler NeedReloadFilesList;

        #endregion

        #region Algorithms

        private void notifyNeedReloadFilesList()
        {
            NeedReloadFilesList?.Invoke(this, EventArgs.Empty);
        }

        private void notifySelectedAlbumChanged()
        {
            SelectedAlbumChanged?.Invoke(this, EventArgs.Empty);
        }

        public WebAssetCategoryCollection GetSelectedAlbums()
        {
            WebAssetCategoryCollection result;

            if (categoriesListBox.EffectiveListBox.SelectedItems.Count > 0)
            {
                result = new WebAssetCategoryCollection();
                // Always returns a new collection: empty when nothing is selected, never null.
                result.AddRange(categoriesListBox.EffectiveListBox.SelectedItems.Cast<WebAssetCategory>());
            }
            else
            {
                result = new WebAssetCategoryCollection();
            }

            return result;
        }

        public void PerformImport()
        {
            // The first selected album, if any, is passed to the import as its default target.
            var defaultCategory = categoriesListBox.EffectiveListBox.SelectedItems.Count > 0 ? (WebAssetCategory) categoriesListBox.EffectiveListBox.SelectedItems[0] : null;
            var importResult = AssetManagementImagesUIHelper.FullImportImagesIntoAlbum(defaultCategory);

            // Nothing happens when the import returns null or reports no imported images.
            if (importResult != null && importResult.ImportedImageAssetIDs.Count > 0)
            {
                // If the images went to a different album, or none was selected, the list is
                // rebuilt with all albums and that album selected; otherwise the selection stays
                // as it is, so SelectedAlbumChanged is raised by hand.
                if (defaultCategory == null || importResult.ImportToCategory.ID != defaultCategory.ID)
                {
                    Initialize(importResult.ImportToCategory.ID, false);
                }
                else
                {
                    notifySelectedAlbumChanged();
                }

                // Order for the host: reload the list, focus it, then select the first imported
                // image.
                notifyNeedReloadFilesList();
                notifyFocusImageList();
                notifySelectImageInList(importResult.ImportedImageAssetIDs[0]);
            }
        }

        private void notifySelectImageInList(int imageAssetID)
        {
            NeedSelectImageInList?.Invoke(this, new NeedSelectImageInListEventArgs(imageAssetID));
        }

        /// <summary>
        /// Carries the ID of the image asset that NeedSelectImageInList asks the host to select.
        /// </summary>
        public class NeedSelectImageInListEventArgs : EventArgs
        {
            public NeedSelectImageInListEventArgs(int imageAssetID)
            {
                ImageAssetID = imageAssetID;
            }

            public int ImageAssetID { get; }
        }

        public event EventHandler NeedFocusImageList;
        public event EventHandler<NeedSelectImageInListEventArgs> NeedSelectImageInList;

        private void notifyFocusImageList()
        {
            NeedFocusImageList?.Invoke(this, EventArgs.Empty);
        }

        private string[] getForbiddenNames(string ignore)
        {
            // Returns the ToString names of all listed albums except those equal to ignore; a null
            // or empty ignore keeps every name. Example: albums A, B, C with ignore B gives A and
            // C.
            return categoriesListBox.EffectiveListBox.Items.Cast<WebAssetCategory>().Where(item => (string.IsNullOrEmpty(ignore) || item.ToString() != ignore)).Select(item => item.ToString()).ToArray();
        }

        #endregion

        #region Events
        private void ImageAlbumListControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                PerformUpdateUI();

                var parentForm = FindForm();
                if (parentForm != null)
                {
                    // Hooks Closing so that the selected album's ID is saved when the form closes.
                    parentForm.Closing += form_Closing;
                }
            }
        }

        private void form_Closing(object sender, CancelEventArgs e)
        {
            // Saves only when something is selected; otherwise the previously saved ID stays in
            // place.
            var selCat = categoriesListBox.EffectiveListBox.SelectedItems.Count > 0 ? (WebAssetCategory) categoriesListBox.EffectiveListBox.SelectedItems[0] : null;
            if (selCat != null)
            {
                PersistanceHelper.SaveValue(CategoryPersistanceKey, selCat.ID);
            }
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The buttons are brought up to date before listeners hear about the new album.
            PerformUpdateUI();
            notifySelectedAlbumChanged();
        }

        private void categoriesListView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click starts a rename only when Rename is currently enabled.
            PerformUpdateUI();
            if (buttonRename.Enabled)
            {
                buttonRename.PerformClick();
            }
        }

        private void buttonNew_Click(object sender, ItemClickEventArgs e)
        {
            // The new album exists only in memory until the dialog returns OK; on Cancel it is
            // discarded and never stored.
            var newFolder = new WebAssetCategory(MainHost.Instance.WebProject) {Type = AssetType.Image};

            // A null ignore value makes every existing album name forbidden.
            var forbiddenNames = getForbiddenNames(null);

            using (var frm = new EditNameForm())
            {
                frm.Initialize(newFolder, forbiddenNames);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    newFolder.Store();
                    // The stored album is appended at the end of the list without being selected.
                    categoriesListBox.EffectiveListBox.Items.Add(newFolder);

                    PerformUpdateUI();
                }
            }
        }

        private void buttonRename_Click(object sender, ItemClickEventArgs e)
        {
            var folder = (WebAssetCategory) categoriesListBox.EffectiveListBox.SelectedItems[0];
            // The dialog edits a clone, so Cancel leaves the album untouched; on OK the clone's
            // values are copied back and stored.
            var folderBefore = folder.Clone(StoreInformation.All);
            // The album's own name is passed as ignore so that it is not counted as a clash with
            // itself.
            var forbiddenNames = getForbiddenNames(folder.UINameIntelligent);

            using (var frm = new EditNameForm())
            {
                frm.Initialize(folderBefore, forbiddenNames);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    folder.CopyFrom(folderBefore);
                    folder.Store();

                    // The selection index is captured before Refresh and written back after it, so
                    // the renamed album stays selected.
                    var index = categoriesListBox.EffectiveListBox.SelectedIndex;

                    categoriesListBox.Refresh();

                    categoriesListBox.EffectiveListBox.SelectedIndex = index;

                    PerformUpdateUI();
                }
            }
        }

        private void buttonDelete_Click(object sender, ItemClickEventArgs e)
        {
            var folder = (WebAssetCategory) categoriesListBox.EffectiveListBox.SelectedItems[0];

            // Albums that still contain assets cannot be deleted; the thrown MessageBoxException
            // carries a warning in singular or plural form. Example: 3 images picks
            // Str_UIAssets_CannotDeleteAlbum2Plus formatted with 3.
            var countImages = MainHost.Instance.WebProject.AssetManager.CountAssetsInCategory(folder);

            if (countImages > 0)
            {
                throw new MessageBoxException(string.Format(countImages == 1 ? Resources.Str_UIAssets_CannotDeleteAlbum1 : Resources.Str_UIAssets_CannotDeleteAlbum2Plus, countImages), MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                
            }

            // Asks for confirmation with No as the default button; the album is deleted only on
            // Yes.
            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {Owner = this, Text = Resources.Str_UIAssets_ConfirmDeleteAlbum, Caption = RuntimeBaseConfiguration.ApplicationTitle, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Question, DefaultButton = MessageBoxDefaultButton.Button2}.SetButtonText(DialogResult.Yes, Resources.SR_DeleteAlbum).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
            {
                folder.Delete();
                // The album is removed from the list only after its Delete call has returned.
                categoriesListBox.EffectiveListBox.Items.Remove(categoriesListBox.EffectiveListBox.SelectedItems[0]);
                PerformUpdateUI();
            }
        }

        public void PerformPasteFromClipboard()
        {
            var webProject = MainHost.Instance.WebProject;

            // Bitmaps on the system clipboard, such as screenshots, take precedence over image
            // assets on the producer clipboard.
            if (System.Windows.Forms.Clipboard.ContainsImage()) //PrintScreen
            {
                var image = System.Windows.Forms.Clipboard.GetImage();

                // GetImage can return null even after ContainsImage; that case is reported as an
                // exception.
                if (image == null)
                {
                    throw new ZpMainException(Resources.NoImageOnClipboard);
                }

                using (image)
                using (new WaitCursor(this))
                {
                    // The bitmap is written to a temp file with an extension suited to its format
                    // and copied into the new asset; the finally block deletes the temp file
                    // whether or not the import succeeds.
                    var fileInfo = PathHelper.GetTempFileName(image.SuggestFileExtension());
                    image.SaveImage(fileInfo);

                    try
                    {
                        var imageAsset = new WebImageAsset(webProject);
                        WebImageAssetImportController.Copy(imageAsset, fileInfo);

                        // Pasting needs a selected album; SelectedAlbum supplies the target
                        // category ID.
                        var category = SelectedAlbum;
                        imageAsset.CategoryID = category.ID;
                        // A fresh GUID serves as both name and object ID, so every pasted image
                        // gets its own identity.
                        imageAsset.Name = Guid.NewGuid().ToString();
                        imageAsset.ObjectID = imageAsset.Name;
                        // The count is taken before Store, so it excludes the new asset: with 5
                        // assets already in the album, the new one gets OrderPosition 5.
                        imageAsset.OrderPosition = webProject.AssetManager.CountAssetsInCategory(category);
                        imageAsset.Store();
                        notifyNeedReloadFilesList();
                        notifySelectImageInList(imageAsset.ID);
                    }
                    finally
                    {
                        ZlpSafeFileOperations.SafeDeleteFile(fileInfo.FullName);
                    }
                }
            }
            else if (ProducerClipboard.IsImageAssetOnClipboard)
            {
                using (new WaitCursor(this))
                {
                    // The producer clipboard points to a recycler folder; the item found there is
                    // imported into the selected album.
                    var data = ProducerClipboard.GetImageAssetsFromClipboard();

                    var deserializationController = new RecyclerItemDeserializationController(webProject);
                    var deIt = new RecyclerController(webProject).GetDeletedItem(new ZlpDirectoryInfo(data.RecyclerFolderPath));
                    var ass = deserializationController.ImportImageAsset(deIt, SelectedAlbum);

                    // The clipboard is cleared and the recycler entry deleted only after the
                    // import has returned.
                    System.Windows.Forms.Clipboard.Clear();

                    new RecyclerController(webProject).DeleteDeletedItem(deIt);

                    notifyNeedReloadFilesList();
                    notifySelectImageInList(ass.ID);
                }
            }
        }

        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            if (!CanShowContextMenu)
            {
                // Cancelling the event keeps the context menu from opening.
                e.Cancel = true;
            }
            else
            {
                // Refreshes the button state so the menu items match the current selection.
                PerformUpdateUI();
            }
        }

        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer container, which owns the bar manager and popup menu
                // created with it.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the bar manager with the three buttons, docks the album list box to fill the
        /// control, attaches popupMenu1 (New, Rename, then Delete after a separator) as its context
        /// menu, and hooks the Load, DoubleClick and click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonNew = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRename = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.categoriesListBox = new NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.AlbumList.MyAlbumListBoxWithPaddingControl();
            this.popupMenu1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonNew,
            this.buttonRename,
            this.buttonDelete});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(234, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 500);
            this.barDockControlBottom.Size = new System.Drawing.Size(234, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 500);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(234, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 500);
            // 
            // buttonNew
            // 
            this.buttonNew.Caption = "Neu";
            this.buttonNew.Id = 0;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNew_Click);
            // 
            // buttonRename
            // 
            this.buttonRename.Caption = "Umbenennen";
            this.buttonRename.Id = 1;
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRename_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Caption = "Löschen";
            this.buttonDelete.Id = 2;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDelete_Click);
            // 
            // categoriesListBox
            // 
            this.categoriesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoriesListBox.Location = new System.Drawing.Point(0, 0);
            this.categoriesListBox.Name = "categoriesListBox";
            this.barManager1.SetPopupContextMenu(this.categoriesListBox, this.popupMenu1);
            this.categoriesListBox.Size = new System.Drawing.Size(234, 500);
            this.categoriesListBox.TabIndex = 0;
            this.categoriesListBox.DoubleClick += new System.EventHandler(this.categoriesListView_DoubleClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // AlbumListControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.categoriesListBox);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AlbumListControl";
            this.Size = new System.Drawing.Size(234, 500);
            this.Load += new System.EventHandler(this.ImageAlbumListControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
