/*
 * Shows the image files of one folder as a checkable thumbnail list and reports which files the
 * user has checked. NotifyFolder records the folder, reloadGrid decides whether it changed, and
 * reload lists the folder's files, keeps only known image extensions and fills the list. Each
 * reload, checkbox click and item click raises SelectedImageChanged and requests a UI update. The
 * view mode and thumbnail size chosen from the context menu live in one shared view-info object.
 * That object is applied to the list and persisted on every change, and restored when the control
 * loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Manina.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Assets.ImagesNew.Main;
using NorvoFen.Main.UI.Assets.ImagesNew.Main.Core;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using DefaultRenderer = Manina.Windows.Forms.ImageListViewRenderers.DefaultRenderer;
using TilesRenderer = Manina.Windows.Forms.ImageListViewRenderers.TilesRenderer;

namespace NorvoFen.Main.UI.Assets.ImagesNew.Other 
{
	public class WizardSelectImageListControl : DevExpressXtraUserControlBase 
	{
		/// <summary>
		/// Owns the context menu and the tooltip, so both are disposed together with this control
		/// in Dispose.
		/// </summary>
		private IContainer components;

		private ContextMenuStrip imageListViewContextMenuStrip;

		private ThumbnailImageListControl thumbnailListView;

		private ToolStripMenuItem viewToolStripMenuItem;

		private ToolStripMenuItem viewThumbnails200x200ToolStripMenuItem;

		private ToolStripMenuItem viewDetailsToolStripMenuItem;

		private ToolStripMenuItem viewThumbnails48x48ToolStripMenuItem;

		private ToolStripMenuItem viewThumbnails96x96ToolStripMenuItem;

		private ToolStripMenuItem viewThumbnails120x120ToolStripMenuItem;

		private ToolStripMenuItem viewThumbnails150x150ToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem openImageInExternalViewerToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripMenuItem showDetailsOnThumbnailsToolStripMenuItem;

		/// <summary>
		/// Current folder path, compared with the previous one by reloadGrid so that notifying the
		/// same folder twice does not rebuild the list.
		/// </summary>
		private string _selectedAssetCategory;

		private string _previousSelectedAssetCategory;

		/// <summary>
		/// Re-entrance guard for reload; it is reset in a finally block so an exception cannot
		/// leave it set.
		/// </summary>
		private bool _insideReload;

		private ToolTip _tip;

		/// <summary>
		/// Backing delegate for SelectedImageChanged, swapped without locks by the event accessors.
		/// </summary>
		private EventHandler im;

		/// <summary>
		/// Null until restoreViewInfo runs; applyViewInfo and the menu opening handler both replace
		/// null with a default that shows details on thumbnails.
		/// </summary>
		private ImageListViewInfo _viewInfo;

		/// <summary>
		/// Remembers which renderer was last set so SetRenderer is called only when the details
		/// flag actually changes; it starts false, so the first apply with details on installs the
		/// tiles renderer.
		/// </summary>
		private bool _isCurrentRendererTilesRenderer;

		protected override void Dispose(bool disposing) 
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() 
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WizardSelectImageListControl));
			this.imageListViewContextMenuStrip = new ContextMenuStrip(this.components);
			this.openImageInExternalViewerToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.viewToolStripMenuItem = new ToolStripMenuItem();
			this.viewThumbnails48x48ToolStripMenuItem = new ToolStripMenuItem();
			this.viewThumbnails96x96ToolStripMenuItem = new ToolStripMenuItem();
			this.viewThumbnails120x120ToolStripMenuItem = new ToolStripMenuItem();
			this.viewThumbnails150x150ToolStripMenuItem = new ToolStripMenuItem();
			this.viewThumbnails200x200ToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.showDetailsOnThumbnailsToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.viewDetailsToolStripMenuItem = new ToolStripMenuItem();
			this.thumbnailListView = new ThumbnailImageListControl();
			this.imageListViewContextMenuStrip.SuspendLayout();
			this.SuspendLayout();

			resources.ApplyResources(this.imageListViewContextMenuStrip, "imageListViewContextMenuStrip");
			this.imageListViewContextMenuStrip.Items.AddRange(new ToolStripItem[] 
			{
			     this.openImageInExternalViewerToolStripMenuItem, this.toolStripSeparator1,
			     this.viewToolStripMenuItem
			});
			this.imageListViewContextMenuStrip.Name = "contextMenuStrip1";

			resources.ApplyResources(this.openImageInExternalViewerToolStripMenuItem, "openImageInExternalViewerToolStripMenuItem");
			this.openImageInExternalViewerToolStripMenuItem.Name = "openImageInExternalViewerToolStripMenuItem";

			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";

			resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
			this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] 
			                                                  	{
			                                                  	    this.viewThumbnails48x48ToolStripMenuItem,
			                                                  	    this.viewThumbnails96x96ToolStripMenuItem,
			                                                  	    this.viewThumbnails120x120ToolStripMenuItem,
			                                                  	    this.viewThumbnails150x150ToolStripMenuItem,
			                                                  	    this.viewThumbnails200x200ToolStripMenuItem,
			                                                  	    this.toolStripSeparator3,
			                                                  	    this.showDetailsOnThumbnailsToolStripMenuItem,
			                                                  	    this.toolStripSeparator2,
			                                                  	    this.viewDetailsToolStripMenuItem
			                                                  	});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.DropDownOpening += new EventHandler(this.viewToolStripMenuItem_DropDownOpening);

			resources.ApplyResources(this.viewThumbnails48x48ToolStripMenuItem, "viewThumbnails48x48ToolStripMenuItem");
			this.viewThumbnails48x48ToolStripMenuItem.Name = "viewThumbnails48x48ToolStripMenuItem";
			this.viewThumbnails48x48ToolStripMenuItem.Click += new EventHandler(this.viewThumbnails48x48ToolStripMenuItem_Click);

			resources.ApplyResources(this.viewThumbnails96x96ToolStripMenuItem, "viewThumbnails96x96ToolStripMenuItem");
			this.viewThumbnails96x96ToolStripMenuItem.Name = "viewThumbnails96x96ToolStripMenuItem";
			this.viewThumbnails96x96ToolStripMenuItem.Click += new EventHandler(this.viewThumbnails96x96ToolStripMenuItem_Click);

			resources.ApplyResources(this.viewThumbnails120x120ToolStripMenuItem, "viewThumbnails120x120ToolStripMenuItem");
			this.viewThumbnails120x120ToolStripMenuItem.Name = "viewThumbnails120x120ToolStripMenuItem";
			this.viewThumbnails120x120ToolStripMenuItem.Click +=
				new EventHandler(this.viewThumbnails120x120ToolStripMenuItem_Click);

			resources.ApplyResources(this.viewThumbnails150x150ToolStripMenuItem, "viewThumbnails150x150ToolStripMenuItem");
			this.viewThumbnails150x150ToolStripMenuItem.Name = "viewThumbnails150x150ToolStripMenuItem";
			this.viewThumbnails150x150ToolStripMenuItem.Click +=
				new EventHandler(this.viewThumbnails150x150ToolStripMenuItem_Click);

			resources.ApplyResources(this.viewThumbnails200x200ToolStripMenuItem, "viewThumbnails200x200ToolStripMenuItem");
			this.viewThumbnails200x200ToolStripMenuItem.Name = "viewThumbnails200x200ToolStripMenuItem";
			this.viewThumbnails200x200ToolStripMenuItem.Click +=
				new EventHandler(this.viewThumbnails200x200ToolStripMenuItem_Click);

			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Name = "toolStripSeparator3";

			resources.ApplyResources(this.showDetailsOnThumbnailsToolStripMenuItem, "showDetailsOnThumbnailsToolStripMenuItem");
			this.showDetailsOnThumbnailsToolStripMenuItem.Name = "showDetailsOnThumbnailsToolStripMenuItem";
			this.showDetailsOnThumbnailsToolStripMenuItem.Click +=
				new EventHandler(this.showDetailsOnThumbnailsToolStripMenuItem_Click);

			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";

			resources.ApplyResources(this.viewDetailsToolStripMenuItem, "viewDetailsToolStripMenuItem");
			this.viewDetailsToolStripMenuItem.Name = "viewDetailsToolStripMenuItem";
			this.viewDetailsToolStripMenuItem.Click += new EventHandler(this.viewDetailsToolStripMenuItem_Click);

			resources.ApplyResources(this.thumbnailListView, "thumbnailListView");
			this.thumbnailListView.AllowColumnClick = false;
			this.thumbnailListView.BorderStyle = BorderStyle.None;
			this.thumbnailListView.Colors = new ImageListViewColor(resources.GetString("thumbnailListView.Colors"));
			this.thumbnailListView.ContextMenuStrip = this.imageListViewContextMenuStrip;
			this.thumbnailListView.DefaultImage = ((Image)(resources.GetObject("thumbnailListView.DefaultImage")));
			this.thumbnailListView.EmptyRatingImage = ((Image)(resources.GetObject("thumbnailListView.EmptyRatingImage")));
			this.thumbnailListView.ErrorImage = ((Image)(resources.GetObject("thumbnailListView.ErrorImage")));
			this.thumbnailListView.Name = "thumbnailListView";
			this.thumbnailListView.RatingImage = ((Image)(resources.GetObject("thumbnailListView.RatingImage")));
			this.thumbnailListView.ShowCheckBoxes = true;
			this.thumbnailListView.ItemCheckBoxClick +=
				new ItemCheckBoxClickEventHandler(this.thumbnailListView_ItemCheckBoxClick);
			this.thumbnailListView.SelectionChanged += new EventHandler(this.thumbnailListView_SelectionChanged);
			this.thumbnailListView.ItemClick += new ItemClickEventHandler(this.thumbnailListView_ItemClick);
			this.thumbnailListView.ItemHover += new ItemHoverEventHandler(this.thumbnailListView_ItemHover);
			this.thumbnailListView.CacheError += new CacheErrorEventHandler(this.thumbnailListView_CacheError);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.thumbnailListView);
			this.Name = "WizardSelectImageListControl";
			this.Load += new EventHandler(this.WizardSelectImageListControl_Load);
			this.imageListViewContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public WizardSelectImageListControl() 
		{
			this.InitializeComponent();

			// Added to the components container so it is disposed with the control.
			this._tip = new ToolTip(this.components) 
			            {
			                InitialDelay = 1000,
			                ShowAlways = true
			            };

			#region scope

			{
				this.thumbnailListView.RetryOnError = true;
			}

			#endregion
		}

		/// <summary>
		/// Updates are dropped while the application is exiting, and otherwise passed to the base
		/// only when the controller accepts this information.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information) 
		{
			if (!MainHost.Current.IsExiting) 
			{
				if (this.UuiController.ShouldProcess(information)) 
				{
					base.DoUpdateUI(information);
				}
			}
		}

		/// <summary>
		/// Counts checked items, not the list's own selection.
		/// </summary>
		public int CheckedItemsCount 
		{
			get 
			{
				return this.thumbnailListView.CheckedItems.Count;
			}
		}

		public int ItemsCount 
		{
			get 
			{
				int iItemsCount;

				iItemsCount = this.thumbnailListView.Items.Count;

				return iItemsCount;
			}
		}

		public bool MultiSelect 
		{
			get 
			{
				return this.thumbnailListView.MultiSelect;
			}

			set 
			{
				this.thumbnailListView.MultiSelect = value;
			}
		}

		/// <summary>
		/// Built from checked items only, one FileInfo per item file name; with nothing checked it
		/// returns an empty array.
		/// </summary>
		public FileInfo[] SelectedImageFiles 
		{
			get 
			{
				List<FileInfo> lstFileInfos = new List<FileInfo>();
				foreach (ImageListViewItem item in this.thumbnailListView.CheckedItems) 
				{
					lstFileInfos.Add(new FileInfo(item.FileName));
				}
				return lstFileInfos.ToArray();
			}
		}

		public void NotifyFolder(string selectedAlbum, bool force) 
		{
			// The previous folder is stored before the new one so reloadGrid can tell whether the
			// folder changed.
			this._previousSelectedAssetCategory = this._selectedAssetCategory;
			this._selectedAssetCategory = selectedAlbum;
			this.reloadGrid(force);
			this.PerformUpdateUI();
		}

		private void reloadGrid(bool force) 
		{
			// With force false and folder A notified twice, the second call finds previous equal
			// to current and skips the reload; a null on either side always reloads.
			if (force ||
			    (this._selectedAssetCategory == null) ||
			    (this._previousSelectedAssetCategory == null) ||
			    this._previousSelectedAssetCategory != this._selectedAssetCategory) 
			{
				this.reload(this._selectedAssetCategory);
				this.PerformUpdateUI();
			}
		}

		private void reload(string imageAssetCategory) 
		{
			// A nested call made while a reload is running does nothing.
			if (!this._insideReload) 
			{
				this._insideReload = true;
				try 
				{
					this._selectedAssetCategory = imageAssetCategory;
					// A null or missing folder clears the list instead of letting GetFiles throw.
					if ((this._selectedAssetCategory == null) || !Directory.Exists(this._selectedAssetCategory)) 
					{
						// wenn kein asset category aktiv ist (zb im backsite wurde eines gelöscht)
						this.thumbnailListView.Items.Clear();
					} 
					else 
					{
						IEnumerable<string> effAssets;

						// Only the folder's top-level files are listed, not subfolders.
						effAssets = Directory.GetFiles(this._selectedAssetCategory);
						this.addImageAssetsToListView(effAssets);
					}
					// Called directly so subscribers learn the list content changed even when the
					// list itself raised no selection event.
					this.thumbnailListView_SelectionChanged(null, null);
				} 
				finally 
				{
					this._insideReload = false;
				}
			}
		}

		/// <summary>
		/// Reached from selection changes, checkbox clicks, item clicks and reloads; the delegate
		/// is copied first so a concurrent unsubscribe cannot null it between the check and the
		/// call.
		/// </summary>
		private void thumbnailListView_SelectionChanged(object sender, EventArgs e) 
		{
			this.PerformUpdateUI();

			EventHandler eh = this.im;
			if (eh != null) 
			{
				eh(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Each accessor reads the delegate, builds the combined or reduced one and swaps it in
		/// only if no other thread changed it meanwhile, retrying otherwise, so concurrent add and
		/// remove calls lose no handler.
		/// </summary>
		public event EventHandler SelectedImageChanged 
		{
			add 
			{
				EventHandler eh;
				do 
				{
					eh = im;
					EventHandler ehNew = (EventHandler)Delegate.Combine(eh, value);
					if (ReferenceEquals(eh, Interlocked.CompareExchange(ref im, ehNew, eh))) 
					{
						break;
					}
				} while (true);
			}

			remove 
			{
				EventHandler eh;
				do 
				{
					eh = im;
					EventHandler ehNew = (EventHandler)Delegate.Remove(eh, value);
					if (ReferenceEquals(eh, Interlocked.CompareExchange(ref im, ehNew, eh))) 
					{
						break;
					}
				} while (true);
			}
		}

		private void addImageAssetsToListView(IEnumerable<string> assets) 
		{
			// The list is cleared even for null input, so null leaves it empty.
			this.thumbnailListView.Items.Clear();
			if (assets != null) 
			{
				List<ImageListViewItem> imgList;

				imgList = new List<ImageListViewItem>();
				foreach (string asset in assets) 
				{
					if (isProcessableFile(asset)) 
					{
						imgList.Add(addImageAssetToListViewSimple(asset));
					}
				}
				// All items are added in a single AddRange call.
				this.thumbnailListView.Items.AddRange(imgList.ToArray());

			}
		}

		private static bool isProcessableFile(string file) 
		{
			// For example "photo.JPEG" gives ".JPEG", then ".jpeg", then "jpeg", which is
			// accepted; a file with no extension gives an empty string and is rejected.
			string ext = Path.GetExtension(file).ToLowerInvariant().Trim(new char[] {'.'});
			switch (ext) 
			{
				case "bmp":
				case "jpg":
				case "jpeg":
				case "tif":
				case "tiff":
				case "png":
				case "gif":
					return true;
			}
			return false;
		}

		private static ImageListViewItem addImageAssetToListViewSimple(string asset) 
		{

			// The tag holds the same full path the item was created from.
			return new ImageListViewItem(asset) 
			{
				Tag = asset
			};
		}

		private void WizardSelectImageListControl_Load(object sender, EventArgs e) 
		{
			// Skipped at design time so the designer neither hooks the form nor reads persisted
			// settings.
			if (!this.DesignMode) 
			{
				Form form = this.FindForm();
				if (form != null) 
				{
					// Column widths are saved when the hosting form closes.
					form.Closing += this.form_Closing;
				}

				this.restoreViewInfo();
			}
		}

		private void form_Closing(object sender, CancelEventArgs e) 
		{
			this.thumbnailListView.SaveColumnWidths();
		}

		private void storeViewInfo() 
		{
			// Stored under the same key that restoreViewInfo reads.
			Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveValue("WizardSelectImageListControl.ViewInfo",
			                                                                       ImageListViewInfo.
			                                                                       	Serialize(this._viewInfo));
		}

		private void restoreViewInfo() 
		{
			// The cast yields null for a missing or non-string value; a null result from
			// Deserialize is replaced by the default in applyViewInfo.
			this._viewInfo =
				ImageListViewInfo.
					Deserialize(
					Ralvenor.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreValue("WizardSelectImageListControl.ViewInfo") as
					string);
			this.applyViewInfo();
		}

		private void applyViewInfo() 
		{
			if (this._viewInfo == null) 
			{
				this._viewInfo = ImageListViewInfo.CreateDefault();
				this._viewInfo.ShowDetailsOnThumbnails = true;
			}

			switch (this._viewInfo.ViewMode) 
			{
				case ImageListViewMode.Thumbnails:
					this.thumbnailListView.ThumbnailSize = this._viewInfo.ThumbnailSize;
					this.thumbnailListView.View = Manina.Windows.Forms.View.Thumbnails;
					if (this._viewInfo.ShowDetailsOnThumbnails) 
					{
						// The renderer is swapped only when the flag differs from the renderer
						// currently set.
						if (!this._isCurrentRendererTilesRenderer) 
						{
							this.thumbnailListView.SetRenderer(new TilesRenderer());
							this._isCurrentRendererTilesRenderer = true;
						}
					} 
					else 
					{
						if (this._isCurrentRendererTilesRenderer) 
						{
							this.thumbnailListView.SetRenderer(new DefaultRenderer());
							this._isCurrentRendererTilesRenderer = false;
						}
					}
					break;
				// Details mode ignores the thumbnail size and the details flag.
				case ImageListViewMode.Details:
					this.thumbnailListView.View = Manina.Windows.Forms.View.Details;
					break;
				default:
					// Any other view mode throws.
					throw new ArgumentOutOfRangeException();
			}
			this.PerformUpdateUI();
			// Every apply persists the settings, so each menu choice is saved immediately.
			this.storeViewInfo();
		}

		private void viewThumbnails48x48ToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			// A new object keeps only the details flag from the previous one, so it reads
			// _viewInfo, which Load has already set.
			this._viewInfo = new ImageListViewInfo
			                 {
			                     ViewMode = ImageListViewMode.Thumbnails,
			                     ThumbnailSize = new Size(48, 48),
			                     ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails
			                 };
			this.applyViewInfo();
		}

		private void viewThumbnails96x96ToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			this._viewInfo = new ImageListViewInfo
			                 {
			                     ViewMode = ImageListViewMode.Thumbnails,
			                     ThumbnailSize = new Size(96, 96),
			                     ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails
			                 };
			this.applyViewInfo();
		}

		private void viewThumbnails120x120ToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			this._viewInfo = new ImageListViewInfo
			                 {
			                     ViewMode = ImageListViewMode.Thumbnails,
			                     ThumbnailSize = new Size(120, 120),
			                     ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails
			                 };
			this.applyViewInfo();
		}

		private void viewThumbnails150x150ToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			this._viewInfo = new ImageListViewInfo
			                 {
			                     ViewMode = ImageListViewMode.Thumbnails,
			                     ThumbnailSize = new Size(150, 150),
			                     ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails
			                 };
			this.applyViewInfo();
		}

		private void viewThumbnails200x200ToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			this._viewInfo = new ImageListViewInfo
			                 {
			                     ViewMode = ImageListViewMode.Thumbnails,
			                     ThumbnailSize = new Size(200, 200),
			                     ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails
			                 };
			this.applyViewInfo();
		}

		private void viewDetailsToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			// The thumbnail size is left at the new object's default, so returning to thumbnails
			// means choosing a size again.
			this._viewInfo = new ImageListViewInfo
			                 {
			                     ViewMode = ImageListViewMode.Details,
			                     ShowDetailsOnThumbnails = this._viewInfo.ShowDetailsOnThumbnails
			                 };
			this.applyViewInfo();
		}

		private void uncheckAll() 
		{
			this.viewDetailsToolStripMenuItem.Checked = false;
			this.viewThumbnails48x48ToolStripMenuItem.Checked = false;
			this.viewThumbnails96x96ToolStripMenuItem.Checked = false;
			this.viewThumbnails120x120ToolStripMenuItem.Checked = false;
			this.viewThumbnails150x150ToolStripMenuItem.Checked = false;
			this.viewThumbnails200x200ToolStripMenuItem.Checked = false;
		}

		/// <summary>
		/// Marks the current view and size in the menu before it opens; a null view info gets the
		/// same default as in applyViewInfo.
		/// </summary>
		private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e) 
		{
			if (this._viewInfo == null) 
			{
				this._viewInfo = ImageListViewInfo.CreateDefault();
				this._viewInfo.ShowDetailsOnThumbnails = true;
			}

			this.uncheckAll();
			switch (this._viewInfo.ViewMode) 
			{
				case ImageListViewMode.Thumbnails:
					// Only the width is checked because all offered sizes are square; any width
					// other than 48, 96, 120, 150 or 200, for example from persisted settings,
					// throws.
					switch (this._viewInfo.ThumbnailSize.Width) 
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
						default:
							throw new ArgumentOutOfRangeException();
					}
					break;
				case ImageListViewMode.Details:
					this.viewDetailsToolStripMenuItem.Checked = true;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			this.showDetailsOnThumbnailsToolStripMenuItem.Checked = this._viewInfo.ShowDetailsOnThumbnails;
		}

		/// <summary>
		/// Only repaints with Refresh; SelectedImageChanged is not raised here.
		/// </summary>
		public void SelectAll() 
		{
			foreach (ImageListViewItem item in this.thumbnailListView.Items) 
			{
				item.Checked = true;
			}
			this.thumbnailListView.Refresh();
		}

		public void SelectNone() 
		{
			foreach (ImageListViewItem item in this.thumbnailListView.Items) 
			{
				item.Checked = false;
			}
			this.thumbnailListView.Refresh();
		}

		public void SelectInvert() 
		{
			foreach (ImageListViewItem item in this.thumbnailListView.Items) 
			{
				item.Checked = !item.Checked;
			}
			this.thumbnailListView.Refresh();
		}

		private void thumbnailListView_ItemCheckBoxClick(object sender, ItemEventArgs e) 
		{
			this.thumbnailListView_SelectionChanged(null, null);
		}

		private void thumbnailListView_ItemHover(object sender, ItemHoverEventArgs e) 
		{
		}

		/// <summary>
		/// Toggles the flag in place; in Details mode it is stored and persisted but changes no
		/// renderer until thumbnails are shown.
		/// </summary>
		private void showDetailsOnThumbnailsToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			this._viewInfo.ShowDetailsOnThumbnails = !this._viewInfo.ShowDetailsOnThumbnails;
			this.applyViewInfo();
		}

		/// <summary>
		/// Thumbnail cache errors are logged through the central log and not shown to the user.
		/// </summary>
		private void thumbnailListView_CacheError(object sender, CacheErrorEventArgs e) 
		{
			Ralvenor.EnterpriseLibrary.Logging.LogCentral.Current.LogError(e.Error);
		}

		/// <summary>
		/// A click anywhere on an item toggles its check state, so clicking acts like the checkbox;
		/// with no item, only the change notification runs.
		/// </summary>
		private void thumbnailListView_ItemClick(object sender, ItemClickEventArgs e) 
		{
			if (e.Item != null) 
			{
				e.Item.Checked = !e.Item.Checked;
			}

			this.thumbnailListView_SelectionChanged(null, null);
		}
	}
}
