/*
 * A user control that lists the image files of one folder as checkable thumbnails. Callers pass a
 * folder path to NotifyFolder, and the control then decides whether to rebuild the list. When it
 * rebuilds, it reads the folder's files, keeps those with image extensions and adds them in one
 * batch. The checked items are the selection: SelectedImageFiles returns them, and
 * SelectedImageChanged fires after each reload, item click or checkbox click. View settings
 * (thumbnail size, details mode, tiles renderer) live in _viewInfo; they are restored when the
 * control loads, saved after every change, and shown as check marks when the context menu opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Assets.Images.Main;
using NorvoFen.Main.UI.Assets.Images.Main.Core;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.AppHost;
using Manina.Windows.Forms;
using ImageListView = Manina.Windows.Forms.ImageListView;
using Zeta.EnterpriseLibrary.AppHost;
using Zeta.EnterpriseLibrary.Logging;
using ZetaLongPaths; 

namespace NorvoFen.Main.UI.Assets.Images.Other
{
    public class WizardSelectImageListControl : DevExpressXtraUserControlBase
    {
        #region Variables

        /// <summary>
        /// Folder path currently shown. A null value or a missing directory makes reload empty the
        /// list.
        /// </summary>
        private string _selectedAssetCategory = null;
        /// <summary>
        /// Value of _selectedAssetCategory before the latest NotifyFolder call. reloadGrid compares
        /// the two to skip reloading an unchanged folder.
        /// </summary>
        private string _previousSelectedAssetCategory = null;
        /// <summary>
        /// Re-entrancy guard. reload raises SelectedImageChanged, so a handler that calls
        /// NotifyFolder again reaches reload while it is still running, and that nested call does
        /// nothing.
        /// </summary>
        private bool _insideReload = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public WizardSelectImageListControl()
        {
            InitializeComponent();

            thumbnailListView.RetryOnError = true;
        }

        /// <summary>
        /// Skips UI updates in the designer and while the host is exiting. The cast throws
        /// InvalidCastException if MainHost.Current is not a RuntimeBaseHost.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode && !((RuntimeBaseHost) MainHost.Current).IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                }
            }
        }

        /// <summary>
        /// Counts checked items, not highlighted ones, because checkbox state is what this control
        /// treats as the selection.
        /// </summary>
        public int CheckedItemsCount
        {
            get { return thumbnailListView.CheckedItems.Count; }
        }

        public int ItemsCount
        {
            get { return thumbnailListView.Items.Count; }
        }

        public bool MultiSelect
        {
            set { thumbnailListView.MultiSelect = value; } 
            get { return thumbnailListView.MultiSelect; } 
        }
 
        /// <summary>
        /// Builds a new array on each call from the file names of the checked items. It is empty
        /// when nothing is checked.
        /// </summary>
        public ZlpFileInfo[] SelectedImageFiles
        {
            get
            {
                var list = new List<ZlpFileInfo>(); 

                foreach (var item in thumbnailListView.CheckedItems)                 
                {
                    list.Add(new ZlpFileInfo(item.FileName)); 
                }

                return list.ToArray();
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The previous folder must be saved before it is overwritten, or reloadGrid could not
        /// detect a change. Example: previous null, current "A" reloads; calling again with "A" and
        /// force false finds equal values and keeps the list.
        /// </summary>
        public void NotifyFolder(string selectedAlbum, bool force)
        {
            _previousSelectedAssetCategory = _selectedAssetCategory;

            _selectedAssetCategory = selectedAlbum; 

            reloadGrid(force);

            PerformUpdateUI(); 
        }
 
        #endregion

        #region Private methods

        /// <summary>
        /// The list is kept only when force is false, both folders are non-null and both are equal.
        /// Every other case reloads. The string comparison is exact, so the same folder written
        /// with different letter case counts as a change.
        /// </summary>
        private void reloadGrid(bool force)
        {
            if (force)
            {
                reload(_selectedAssetCategory);
                PerformUpdateUI();
            } 
            else
            if (_selectedAssetCategory == null)
            {
                // A null folder still goes through reload so the list is cleared and listeners are
                // notified.
                reload(_selectedAssetCategory);
                PerformUpdateUI();
            }
            else
            if (_previousSelectedAssetCategory == null)
            {
                // obsah musim vzdy vypocitat pri prvotnim nacteni
                reload(_selectedAssetCategory); 
                PerformUpdateUI();
            }
            else
            if (_previousSelectedAssetCategory != _selectedAssetCategory)
            {
                // kategorie se zmenila, prepocitam obsah
                reload(_selectedAssetCategory);
                PerformUpdateUI();
            }            
        }

        /// <summary>
        /// Does nothing when called from inside itself, per _insideReload. Otherwise it stores the
        /// folder, rebuilds or clears the items, then raises the selection notification.
        /// </summary>
        private void reload(string imageAssetCategory)
        {
            if (!_insideReload)
            {
                _insideReload = true;
                try
                {
                    this._selectedAssetCategory = imageAssetCategory;

                    // A folder that no longer exists is handled like no folder: the list is
                    // emptied instead of throwing from the file query.
                    if (_selectedAssetCategory == null || !ZlpIOHelper.DirectoryExists(_selectedAssetCategory))
                    {
                        this.thumbnailListView.Items.Clear();  
                    }
                    else
                    {
                        // addImageAssetsToListView clears the old items itself, so the files
                        // listed here replace the previous contents.
                        ZlpFileInfo[] firstLevelFiles = ZlpIOHelper.GetFiles(_selectedAssetCategory);

                        addImageAssetsToListView(firstLevelFiles);
                    }

                    // Notifies listeners even when the contents did not change, so they re-read
                    // the counts after every reload. The null arguments mark this as an internal
                    // call.
                    thumbnailListView_SelectionChanged(null, null); 
                }
                finally
                {
                    // The guard is reset in finally, so an exception from reading the folder does
                    // not block later reloads.
                    _insideReload = false; 
                }
            }
        }

        #endregion
 
        #region Events

        /// <summary>
        /// Shared by the list view's SelectionChanged event, item clicks, checkbox clicks and
        /// reload. It ignores sender and e because the internal callers pass null for both.
        /// </summary>
        private void thumbnailListView_SelectionChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();

            if (SelectedImageChanged != null)
                SelectedImageChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised with this control as sender and EventArgs.Empty. Handlers read CheckedItemsCount
        /// or SelectedImageFiles to see what changed.
        /// </summary>
        public event EventHandler SelectedImageChanged; 
 
        #endregion

        #region Private methods

        /// <summary>
        /// Clears first, so a null sequence leaves an empty list. Items are collected and added
        /// with one AddRange call instead of one at a time.
        /// </summary>
        private void addImageAssetsToListView(IEnumerable<ZlpFileInfo> assets)
        {
            thumbnailListView.Items.Clear();

            if (assets != null)
            {
                List<ImageListViewItem> items = new List<Manina.Windows.Forms.ImageListViewItem>();

                foreach (var file in assets)
                {
                    if (isProcessableFile(file))
                    { 
                        items.Add(addImageAssetToListViewSimple(file));
                    }
                }

                thumbnailListView.Items.AddRange(items.ToArray());
            }
        }

        /// <summary>
        /// Decides by extension only, not by file content. The match ignores case and the leading
        /// dot: "Photo.JPG" gives ".JPG", then ".jpg", then "jpg", which is accepted. "scan.tar.gz"
        /// gives "gz", which is rejected.
        /// </summary>
        static bool isProcessableFile(ZlpFileInfo file)
        {
            string extension = ZlpPathHelper.GetExtension(file.FullName).ToLowerInvariant().Trim('.');

            switch (extension)
            {
                case "bmp":
                case "jpg":
                case "jpeg":
                case "tif":
                case "tiff":
                case "png":
                case "gif":

                    return true; 

                default:
                    return false; 
            }
        }

        static Manina.Windows.Forms.ImageListViewItem addImageAssetToListViewSimple(ZlpFileInfo asset)
        {
            // Tag keeps the full path. SelectedImageFiles reads FileName instead, so Tag is not
            // used in this class.
            var ilViewItem = new Manina.Windows.Forms.ImageListViewItem(asset.FullName) { Tag = asset.FullName };

            return ilViewItem;
        }
 
        #endregion

        /// <summary>
        /// Skipped in the designer. Column widths are saved only if a parent form exists at load
        /// time; otherwise the Closing handler is never attached.
        /// </summary>
        private void WizardSelectImageListControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                var form = FindForm(); 

                if (form != null)
                {
                    form.Closing += new CancelEventHandler(form_Closing);
                }

                // Restoring the view also applies and re-saves it, so a missing or unreadable
                // stored value is replaced by the default.
                restoreViewInfo(); 
            }
        }

        void form_Closing(object sender, CancelEventArgs e)
        {
            thumbnailListView.SaveColumnWidths(); 
        }

        #region Thumbnails

        /// <summary>
        /// Null until Load runs restoreViewInfo. The menu's DropDownOpening handler also fills it,
        /// so the menu click handlers, which read it, find it set.
        /// </summary>
        private ImageListViewInfo _viewInfo; 

        void storeViewInfo()
        {
            // This key must match the one used in restoreViewInfo, or restored settings will not
            // match saved ones.
            PersistanceHelper.SaveValue("WizardSelectImageListControl.ViewInfo", ImageListViewInfo.Serialize(_viewInfo));
        }

        void restoreViewInfo()
        {
            // The as cast yields null if the stored value is not a string. applyViewInfo then
            // falls back to the default view with details on thumbnails.
            _viewInfo = ImageListViewInfo.Deserialize(PersistanceHelper.RestoreValue("WizardSelectImageListControl.ViewInfo") as string);
                
            applyViewInfo(); 
        }

        /// <summary>
        /// Fills in a default when needed, switches the view mode, then persists. An unknown mode
        /// throws before anything is stored.
        /// </summary>
        void applyViewInfo()
        {
            if (_viewInfo == null)
            {
                _viewInfo = ImageListViewInfo.CreateDefault();
                _viewInfo.ShowDetailsOnThumbnails = true;  
            }

            switch (_viewInfo.ViewMode)
            {
                case ImageListViewMode.Thumbnails:

                    thumbnailListView.ThumbnailSize = _viewInfo.ThumbnailSize;
                    thumbnailListView.View = Manina.Windows.Forms.View.Gallery;

                    // The renderer is replaced only when the flag says a different one is active,
                    // which avoids creating a new renderer on every size change. The flag starts
                    // false, so the first apply with details off sets no renderer, and the control
                    // keeps its current one.
                    if (_viewInfo.ShowDetailsOnThumbnails) 
                    {
                        if (!_isCurrentRendererTilesRenderer)
                        {
                            thumbnailListView.SetRenderer(new Manina.Windows.Forms.ImageListViewRenderers.TilesRenderer());
                            _isCurrentRendererTilesRenderer = true; 
                        }
                    }
                    else
                    {
                        if (_isCurrentRendererTilesRenderer)
                        {
                            thumbnailListView.SetRenderer((new Manina.Windows.Forms.ImageListViewRenderers.DefaultRenderer()));
                            _isCurrentRendererTilesRenderer = false; 
                        }
                    }

                    break;

                case ImageListViewMode.Details:

                    // Details mode changes neither the thumbnail size nor the renderer, so
                    // switching back to thumbnails reapplies both from the new settings.
                    this.thumbnailListView.View = Manina.Windows.Forms.View.Details; 

                    break;

                default:

                    throw new ArgumentOutOfRangeException();
            }

            PerformUpdateUI();

            storeViewInfo(); 
        }

        /// <summary>
        /// Builds a new settings object and keeps only ShowDetailsOnThumbnails from the old one. It
        /// needs _viewInfo to be non-null.
        /// </summary>
        private void viewThumbnails48x48ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewInfo = new ImageListViewInfo()
                        {
                            ViewMode = ImageListViewMode.Thumbnails,
                            ThumbnailSize = new Size(48, 48),
                            ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                        };

            applyViewInfo();
        }

        private void viewThumbnails96x96ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewInfo = new ImageListViewInfo()
                        {
                            ViewMode = ImageListViewMode.Thumbnails,
                            ThumbnailSize = new Size(96, 96),
                            ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                        };

            applyViewInfo(); 
        }

        private void viewThumbnails120x120ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewInfo = new ImageListViewInfo()
                        {
                            ViewMode = ImageListViewMode.Thumbnails,
                            ThumbnailSize = new Size(120, 120),
                            ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                        };

            applyViewInfo(); 
        }

        private void viewThumbnails150x150ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewInfo = new ImageListViewInfo()
                        {
                            ViewMode = ImageListViewMode.Thumbnails,
                            ThumbnailSize = new Size(150, 150),
                            ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                        };

            applyViewInfo(); 
        }

        private void viewThumbnails200x200ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewInfo = new ImageListViewInfo()
                        {
                            ViewMode = ImageListViewMode.Thumbnails,
                            ThumbnailSize = new Size(200, 200),
                            ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                        };

            applyViewInfo(); 
        }

        private void viewDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ThumbnailSize is left at the ImageListViewInfo default here, and the menu ignores
            // size in Details mode.
            _viewInfo = new ImageListViewInfo()
                        {
                            ViewMode = ImageListViewMode.Details,
                            ShowDetailsOnThumbnails = _viewInfo.ShowDetailsOnThumbnails
                        };

            applyViewInfo(); 
        }

        /// <summary>
        /// Clears every view entry so that exactly one is checked after DropDownOpening sets the
        /// current one.
        /// </summary>
        private void uncheckAll()
        {
            viewDetailsToolStripMenuItem.Checked = false;
            viewThumbnails48x48ToolStripMenuItem.Checked = false;
            viewThumbnails96x96ToolStripMenuItem.Checked = false;
            viewThumbnails120x120ToolStripMenuItem.Checked = false;
            viewThumbnails150x150ToolStripMenuItem.Checked = false;
            viewThumbnails200x200ToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Only the width selects the menu entry; height is not checked. A stored thumbnail width
        /// other than 48, 96, 120, 150 or 200 throws ArgumentOutOfRangeException when the menu
        /// opens.
        /// </summary>
        private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (_viewInfo == null)
            {
                _viewInfo = ImageListViewInfo.CreateDefault();
                _viewInfo.ShowDetailsOnThumbnails = true;
            }

            uncheckAll();

            switch (_viewInfo.ViewMode)
            {
                case ImageListViewMode.Thumbnails:
                    switch (_viewInfo.ThumbnailSize.Width)
                    {
                        case 48:
                            this.viewThumbnails48x48ToolStripMenuItem.Checked = true;
                            break;
                        case 96:
                            this.viewThumbnails96x96ToolStripMenuItem.Checked = true;
                            break;
                        case 120:
                            this.viewThumbnails120x120ToolStripMenuItem.Checked = true;
                            break;
                        case 150:
                            this.viewThumbnails150x150ToolStripMenuItem.Checked = true;
                            break;
                        case 200:
                            this.viewThumbnails200x200ToolStripMenuItem.Checked = true;
                            break; 
                        default:throw new ArgumentOutOfRangeException();
                    }
                    break;

                case ImageListViewMode.Details:

                    viewDetailsToolStripMenuItem.Checked = true; 
                    
                        break;
                default:
                
                    throw new ArgumentOutOfRangeException(); 
            }

            showDetailsOnThumbnailsToolStripMenuItem.Checked = _viewInfo.ShowDetailsOnThumbnails; 
        }


        #endregion

        /// <summary>
        /// Changes only the check state and repaints. It does not raise SelectedImageChanged, so
        /// callers must read the counts themselves. The same applies to SelectNone and
        /// SelectInvert.
        /// </summary>
        public void SelectAll()
        {
            foreach (var lvItem in thumbnailListView.Items)
            {
                lvItem.Checked = true; 
            }

            thumbnailListView.Refresh(); 
        }

        public void SelectNone()
        {
            foreach (var lvItem in thumbnailListView.Items)
            {
                lvItem.Checked = false; 
            }

            thumbnailListView.Refresh();
        }

        public void SelectInvert()
        {
            foreach (var lvItem in thumbnailListView.Items)
            {
                lvItem.Checked = !lvItem.Checked;
            }

            thumbnailListView.Refresh();
        }

        /// <summary>
        /// Routes checkbox clicks to the shared notification path so listeners see the new check
        /// state.
        /// </summary>
        private void thumbnailListView_ItemCheckBoxClick(object sender, ItemEventArgs e)
        {
            thumbnailListView_SelectionChanged(null, null); 
        }

        private void thumbnailListView_ItemHover(object sender, ItemHoverEventArgs e)
        {

        }

        /// <summary>
        /// Toggles the flag in place and applies it. The menu's DropDownOpening has already ensured
        /// _viewInfo exists.
        /// </summary>
        private void showDetailsOnThumbnailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewInfo.ShowDetailsOnThumbnails = !_viewInfo.ShowDetailsOnThumbnails; 

            applyViewInfo();
        }


        /// <summary>
        /// Records which renderer applyViewInfo last installed: true means the tiles renderer,
        /// false means the default or whatever the control started with.
        /// </summary>
        private bool _isCurrentRendererTilesRenderer = false; 
        

        /// <summary>
        /// Thumbnail cache errors are only logged, not shown to the user.
        /// </summary>
        private void thumbnailListView_CacheError(object sender, CacheErrorEventArgs e)
        {
            LogCentral.Current.LogError(e.Error); 
        }

        /// <summary>
        /// A click anywhere on an item toggles its check mark, so clicking acts like using the
        /// checkbox. A click with no item still raises the notification.
        /// </summary>
        private void thumbnailListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item != null)
            {
                e.Item.Checked = !e.Item.Checked; 
            }

            thumbnailListView_SelectionChanged(null, null); 
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip imageListViewContextMenuStrip;
        private ThumbnailImageListControl thumbnailListView;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewThumbnails200x200ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewThumbnails48x48ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewThumbnails96x96ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewThumbnails120x120ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewThumbnails150x150ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem showDetailsOnThumbnailsToolStripMenuItem;

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, before the
        /// base class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu with the five thumbnail sizes, the details toggle and the
        /// details view. It attaches the menu to the list view, turns on checkboxes and subscribes
        /// every handler this class relies on, including Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardSelectImageListControl));
            this.imageListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails48x48ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails96x96ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails120x120ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails150x150ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails200x200ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.showDetailsOnThumbnailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thumbnailListView = new ThumbnailImageListControl();
            this.imageListViewContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListViewContextMenuStrip
            // 
            this.imageListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem});
            this.imageListViewContextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.imageListViewContextMenuStrip, "imageListViewContextMenuStrip");
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewThumbnails48x48ToolStripMenuItem,
            this.viewThumbnails96x96ToolStripMenuItem,
            this.viewThumbnails120x120ToolStripMenuItem,
            this.viewThumbnails150x150ToolStripMenuItem,
            this.viewThumbnails200x200ToolStripMenuItem,
            this.toolStripSeparator3,
            this.showDetailsOnThumbnailsToolStripMenuItem,
            this.toolStripSeparator2,
            this.viewDetailsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            this.viewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem_DropDownOpening);
            // 
            // viewThumbnails48x48ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails48x48ToolStripMenuItem, "viewThumbnails48x48ToolStripMenuItem");
            this.viewThumbnails48x48ToolStripMenuItem.Name = "viewThumbnails48x48ToolStripMenuItem";
            this.viewThumbnails48x48ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails48x48ToolStripMenuItem_Click);
            // 
            // viewThumbnails96x96ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails96x96ToolStripMenuItem, "viewThumbnails96x96ToolStripMenuItem");
            this.viewThumbnails96x96ToolStripMenuItem.Name = "viewThumbnails96x96ToolStripMenuItem";
            this.viewThumbnails96x96ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails96x96ToolStripMenuItem_Click);
            // 
            // viewThumbnails120x120ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails120x120ToolStripMenuItem, "viewThumbnails120x120ToolStripMenuItem");
            this.viewThumbnails120x120ToolStripMenuItem.Name = "viewThumbnails120x120ToolStripMenuItem";
            this.viewThumbnails120x120ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails120x120ToolStripMenuItem_Click);
            // 
            // viewThumbnails150x150ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails150x150ToolStripMenuItem, "viewThumbnails150x150ToolStripMenuItem");
            this.viewThumbnails150x150ToolStripMenuItem.Name = "viewThumbnails150x150ToolStripMenuItem";
            this.viewThumbnails150x150ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails150x150ToolStripMenuItem_Click);
            // 
            // viewThumbnails200x200ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails200x200ToolStripMenuItem, "viewThumbnails200x200ToolStripMenuItem");
            this.viewThumbnails200x200ToolStripMenuItem.Name = "viewThumbnails200x200ToolStripMenuItem";
            this.viewThumbnails200x200ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails200x200ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // showDetailsOnThumbnailsToolStripMenuItem
            // 
            this.showDetailsOnThumbnailsToolStripMenuItem.Name = "showDetailsOnThumbnailsToolStripMenuItem";
            resources.ApplyResources(this.showDetailsOnThumbnailsToolStripMenuItem, "showDetailsOnThumbnailsToolStripMenuItem");
            this.showDetailsOnThumbnailsToolStripMenuItem.Click += new System.EventHandler(this.showDetailsOnThumbnailsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // viewDetailsToolStripMenuItem
            // 
            resources.ApplyResources(this.viewDetailsToolStripMenuItem, "viewDetailsToolStripMenuItem");
            this.viewDetailsToolStripMenuItem.Name = "viewDetailsToolStripMenuItem";
            this.viewDetailsToolStripMenuItem.Click += new System.EventHandler(this.viewDetailsToolStripMenuItem_Click);
            // 
            // thumbnailListView
            // 
            this.thumbnailListView.AllowColumnClick = false;
            this.thumbnailListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.thumbnailListView.Colors = new Manina.Windows.Forms.ImageListViewColor(resources.GetString("thumbnailListView.Colors"));
            this.thumbnailListView.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.thumbnailListView.ContextMenuStrip = this.imageListViewContextMenuStrip;
            this.thumbnailListView.DefaultImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.DefaultImage")));
            resources.ApplyResources(this.thumbnailListView, "thumbnailListView");
            this.thumbnailListView.EmptyRatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.EmptyRatingImage")));
            this.thumbnailListView.ErrorImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.ErrorImage")));
            this.thumbnailListView.GroupHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.thumbnailListView.Name = "thumbnailListView";
            this.thumbnailListView.PersistentCacheFile = "";
            this.thumbnailListView.PersistentCacheSize = ((long)(100));
            this.thumbnailListView.RatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.RatingImage")));
            this.thumbnailListView.ShowCheckBoxes = true;
            this.thumbnailListView.CacheError += new Manina.Windows.Forms.CacheErrorEventHandler(this.thumbnailListView_CacheError);
            this.thumbnailListView.ItemClick += new Manina.Windows.Forms.ItemClickEventHandler(this.thumbnailListView_ItemClick);
            this.thumbnailListView.ItemCheckBoxClick += new Manina.Windows.Forms.ItemCheckBoxClickEventHandler(this.thumbnailListView_ItemCheckBoxClick);
            this.thumbnailListView.ItemHover += new Manina.Windows.Forms.ItemHoverEventHandler(this.thumbnailListView_ItemHover);
            this.thumbnailListView.SelectionChanged += new System.EventHandler(this.thumbnailListView_SelectionChanged);
            // 
            // WizardSelectImageListControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("WizardSelectImageListControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.thumbnailListView);
            this.Name = "WizardSelectImageListControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.WizardSelectImageListControl_Load);
            this.imageListViewContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
