/*
 * Lets the user browse image albums and their images, preview one image, run image maintenance
 * commands, and optionally act as a picker dialog that returns chosen images or an album.
 * Selecting an album tells the image list which album to show, and selecting images refreshes the
 * preview. DoUpdateUI rebuilds the enabled state of every command from the list controls' Can*
 * properties after each such change. On load the form chooses a starting album and registers for
 * external edit notifications. OK, none and Cancel fill the selection fields the caller reads, and
 * closing commits the image list, saves the album ID and unregisters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.ExternalEditing;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Assets.Images.Main.Core;
using NorvoFen.Main.UI.Assets.Images.Other;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeBusinessLogic.Imaging;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Assets.Images.Main
{
	public partial class AssetManagementImagesForm : DevExpressXtraFormBase, IExternEditNotify
	{
		/// <summary>
		/// Key under which FormClosing saves the first selected album ID and under which Load reads
		/// it back as the starting album.
		/// </summary>
		private const string ConstSelectedAlbumIDKey = "LastSelectedFileAssetAlbumID";

		//ctor.

		public AssetManagementImagesForm()
		{
			// Defaults to showing the "no image" button in picker layout; callers can switch it
			// off through EnableNoneButton before the form loads.
			_enableNoneButton = true;
			_selectedAssets = new WebImageAssetCollection();

			InitializeComponent();

			// The designer constructs the form without a running host, so the list wiring is
			// skipped there.
			if(DesignMode == true)
			{
				return;
			}

			// Links the image list to the album list it depends on; albumListView itself is
			// initialized later in Load.
			imageListView.Initialize(albumListView);
		}
		private bool _enableNoneButton;
		//control events

		void IExternEditNotify.OnStartEditingItem() { }
		void IExternEditNotify.OnExternalModifiedItem() { }
		/// <summary>
		/// Refreshes the preview only when exactly one image is selected and its ID matches the
		/// modified item; stopping the light edit runs in every case, whether or not the preview
		/// was refreshed.
		/// </summary>
		void IExternEditNotify.OnExternalModifiedItem(WebImageAsset item)
		{
			if(imageListView.SelectedItemsCount == 1)
			{
				WebImageAsset modifiedAsset = imageListView.SelectedImages[0];
				if(EmptyHelper.IsNullOrEmpty(modifiedAsset) == false)
				{
					if(modifiedAsset.ID == item.ID)
					{
						updatePreview();
					}
				}
			}

			MainHost.Current.ExternEditManager.StopEditingItemLight(item);
		}
		void IExternEditNotify.OnExternalModifiedItems(ExternalEditModifyItem[] items) { }
		void IExternEditNotify.OnStopEditingItem() { }
		/// <summary>
		/// Persists the edited asset with OutputInformation.All once external editing of it stops.
		/// </summary>
		void IExternEditNotify.OnStopEditingItem(WebImageAsset item)
		{
			item.Store(OutputInformation.All);
		}
		/// <summary>
		/// Skipped in the designer and while the host is exiting; UuiController.ShouldProcess
		/// decides whether this particular update request is handled.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if(DesignMode == true || MainHost.Current.IsExiting)
			{
				return;
			}
			if(UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				imageListView.Enabled = (albumListView.SelectedItemsCount > 0);
				previewControl.Enabled = (imageListView.SelectedItemsCount == 1);
				// OK rules by mode: None keeps OK enabled with multi-select, SingleSelect needs
				// exactly one selected image, and any other mode needs at least one.
				if(SelectionMode == AssetSelectionMode.None)
				{
					buttonOK.Enabled = true;
					imageListView.MultiSelect = true;
				}
				else
				{
					if(SelectionMode == AssetSelectionMode.SingleSelect)
					{
						buttonOK.Enabled = ((imageListView.SelectedItemsCount == 1));
						imageListView.MultiSelect = false;
					}
					else
					{
						buttonOK.Enabled = ((imageListView.SelectedItemsCount > 0));
						imageListView.MultiSelect = true;
					}
				}

				editImageToolStripButton.Enabled = imageListView.CanEditImage;
				selectallToolStripMenuItem.Enabled = imageListView.CanSelectAll;
				buttonSelectNoImages.Enabled = imageListView.CanSelectNone;
				buttonInvertSelection.Enabled = imageListView.CanSelectInvert;
				openToolStripMenuItem.Enabled = imageListView.CanOpenExternally;
				editImageExternallyToolStripMenuItem.Enabled = imageListView.CanEditExternally;
				orderByNameAscendingToolStripMenuItem.Enabled = imageListView.CanOrderByNameAscending;
				orderByNameDescendingToolStripMenuItem.Enabled = imageListView.CanOrderByNameDescending;
				exportToolStripMenuItem.Enabled = imageListView.CanExport;
				importToolStripMenuItem.Enabled = albumListView.CanImport;
				copyImageFilePathToolStripMenuItem.Enabled = imageListView.CanCopyImageFilePath;
				copyImageObjectIDToolStripMenuItem.Enabled = imageListView.CanCopyImageObjectID;
				copyImageToClipboardToolStripMenuItem.Enabled = imageListView.CanCopyImageToClipboard;
				showReferencesToolStripMenuItem.Enabled = imageListView.CanShowReferences;
				// AmIFive always returns true, so the orphan check command is always enabled.
				checkForOrphanedImagesToolStripMenuItem.Enabled = AmIFive;
				pasteFromClipboardToolStripButton.Enabled = albumListView.CanPasteFromClipboard;
				buttonNewAlbum.Enabled = albumListView.CanNew;
				buttonRenameAlbum.Enabled = albumListView.CanRename;
				buttonOptimizeImages.Enabled = albumListView.SelectedItemsCount > 0;
				buttonReimportFromSameLocation.Enabled = imageListView.CanReimportFromSameLocation;
				buttonReimportFromOtherLocation.Enabled = imageListView.CanReimportFromOtherLocation;
				standardToolStripStatusLabel.Text = imageListView.GetInfosString();

				rotateClockwiseToolStripButton.Enabled = imageListView.CanRotateClockwise;
				rotateAnticlockwiseToolStripButton.Enabled = imageListView.CanRotateAntiClockwise;
			}
		}

		private static bool AmIFive
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// The mode is kept by imageListView rather than by the form, so the list and the OK button
		/// rules in DoUpdateUI read the same value.
		/// </summary>
		public AssetSelectionMode SelectionMode
		{
			get
			{
				return imageListView.SelectionMode;
			}
			set
			{
				imageListView.SelectionMode = value;
			}
		}

        public bool EnableNoneButton
		{
            get { return _enableNoneButton; }
            set { _enableNoneButton = value; }
		}

		public bool WasClosedWithOK
		{
			get
			{
				return _wasClosedWithOK;
			}
		}
		private bool _wasClosedWithOK;
		private readonly WebImageAssetCollection _selectedAssets;
		/// <summary>
		/// Returns the first entry of _selectedAssets, or null when it is empty; the setter
		/// replaces the whole collection with the single value, or leaves it empty when EmptyHelper
		/// reports the value as null or empty.
		/// </summary>
		public WebImageAsset SelectedAsset
		{
			get
			{
				if(_selectedAssets.Count > 0)
				{
					return _selectedAssets[0];
				}
				return null;
			}
			set
			{
				_selectedAssets.Clear();
				if(EmptyHelper.IsNullOrEmpty(value) == false)
				{
					_selectedAssets.Add(value);
				}
			}
		}
		public WebImageAsset[] SelectedAssets
		{
			get
			{
				return _selectedAssets.ToArray();
			}
		}
		/// <summary>
		/// Setting this also raises _isSelectingCategory, which makes Load use the picker layout
		/// with Cancel and the none button even when SelectionMode is None.
		/// </summary>
		public WebAssetCategory AssetCategory
		{
			get
			{
				return _selectedAssetCategory;
			}
			set
			{
				_selectedAssetCategory = value;
				_isSelectingCategory = true;
			}
		}

		private WebAssetCategory _selectedAssetCategory;
		private bool _isSelectingCategory;
		private bool _ignoreCheckChanged;
		/// <summary>
		/// Pixel size returned by DisplayFile for the shown image; updatePreview resets it to 0x0
		/// whenever no file is displayed.
		/// </summary>
		private Size _currentImageOriginalSize = new Size();

		/// <summary>
		/// Updates control states first, then hands the new album to the image list.
		/// </summary>
		private void albumListView_SelectedAlbumChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);

			imageListView.NotifyAlbumChanged(albumListView.SelectedAlbum);
		}
		/// <summary>
		/// Preview refresh follows the state update because updatePreview depends on the new
		/// selection count.
		/// </summary>
		private void imageListView_SelectedImageChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
			updatePreview();
		}

		/// <summary>
		/// A file is displayed only when exactly one image is selected and its source file exists;
		/// otherwise the size becomes 0x0 and the preview is cleared. If the file exists but fails
		/// to load, DisplayFile returns Size.Empty and shows an error, so the size is still 0x0
		/// while the error stays visible.
		/// </summary>
		private void updatePreview()
		{
			bool flushed = false;

			if(imageListView.SelectedItemsCount == 1)
			{
				WebImageAsset imageAsset = imageListView.SelectedImages[0];
				if(imageAsset != null)
				{
					ZlpFileInfo fi = imageAsset.SourceFilePath;
					if(fi.Exists)
					{
						previewControl.ResetError();
						_currentImageOriginalSize = previewControl.DisplayFile(fi);
						flushed = true;
					}
				}
			}

			if(!flushed)
			{
				_currentImageOriginalSize.Width = 0;
				_currentImageOriginalSize.Height = 0;
				previewControl.HideImage();
			}

			// Called again here because the preview's enabled state and the status text are
			// recomputed in DoUpdateUI.
			PerformUpdateUI(null);
		}

		//toolbar events

		private void buttonExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Gives the caller a Cancel result when the form is closed from the exit button.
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
		private void selectallToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformSelectAll();
		}
		private void buttonSelectNoImages_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformSelectNone();
		}
		private void buttonInvertSelection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformSelectInvert();
		}
		private void orderByNameAscendingToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformOrderByNameAscending();
		}
		private void orderByNameDescendingToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformOrderByNameDescending();
		}
		private void rotateClockwiseToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformRotateClockwise();
		}
		private void rotateAnticlockwiseToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformRotateAnticlockwise();
		}

		/// <summary>
		/// Runs the full OK logic first, which captures the album, refills the selection and
		/// commits, and only then clears the selection. The caller therefore sees WasClosedWithOK
		/// true with no image; swapping the order would let buttonOK_Click refill the list.
		/// </summary>
		private void buttonNoFile_Click(Object sender, EventArgs e)
		{
			buttonOK_Click(sender, e);

			_wasClosedWithOK = true;
			_selectedAssets.Clear();
		}
		/// <summary>
		/// Only resets the flag; _selectedAssets and the album keep whatever values they already
		/// had.
		/// </summary>
		private void buttonCancel_Click(Object sender, EventArgs e)
		{
			_wasClosedWithOK = false;
		}
		/// <summary>
		/// The album becomes the first selected album, or null when none is selected; the images
		/// are then copied from the list before committing.
		/// </summary>
		private void buttonOK_Click(Object sender, EventArgs e)
		{

			if(albumListView.SelectedItemsCount > 0)
			{
				WebAssetCategory ac = albumListView.SelectedItemsCount > 0 ? albumListView.SelectedAlbums[0] : null;
				_selectedAssetCategory = ac;
			}
			else
			{
				_selectedAssetCategory = null;
			}

			_selectedAssets.Clear();
			_selectedAssets.AddRange(imageListView.SelectedImages);
			commit();
			_wasClosedWithOK = true;
		}

		/// <summary>
		/// Single place where pending image-list changes are committed, used by OK, the orphan
		/// check and FormClosing.
		/// </summary>
		private void commit()
		{
			imageListView.Commit(false);
		}
		private void buttonNewAlbum_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			albumListView.PerformNew();
		}
		private void buttonRenameAlbum_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			albumListView.PerformRename();
		}
		private void copyImageToClipboardToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformCopyImageToClipboard();
		}
		private void copyImageFilePathToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformCopyImageFilePath();
		}
		private void copyImageObjectIDToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformCopyImageObjectID();
		}
		private void checkForOrphanedImagesToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			performCheckForOrphanedImages();
		}

		/// <summary>
		/// Commits first so the orphan check sees current data, then reloads the grid after the
		/// modal dialog returns.
		/// </summary>
		private void performCheckForOrphanedImages()
		{
			commit();
			using(CheckOrphanedImageAssetsForm f = new CheckOrphanedImageAssetsForm())
			{
				f.ShowDialog(this);
				imageListView.ReloadGrid(true);
			}
		}
		private void showReferencesToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformShowReferences();
		}

		private void openToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformOpenExternally();
		}
		private void editImageExternallyToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformEditExternally();
		}
		private void exportToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformExport();
		}
		/// <summary>
		/// Sizes the window to 80 percent zoom without keeping the aspect ratio, centers it, and
		/// registers for external edit callbacks, which FormClosing unregisters.
		/// </summary>
		private void AssetManagementImagesFormNew_Load(object sender, EventArgs e)
		{

			if(DesignMode == true)
			{
				return;
			}

			//Window
			RestoreInformation wp = new RestoreInformation
			{
				RespectWindowRatio = false,
				SuggestZoomPercent = 80
			};

			PersistanceHelper.ZoomForm(this, wp);
			CenterToParent();

			MainHost.Current.ExternEditManager.AddNotify(this);
			ribbon.SelectedPage = startRibbonPage;

			albumListView.Initialize();
			// Starting album, in order: the saved ID; in a select mode, the preselected asset's
			// CategoryID overrides it; if still 0, the category passed in through AssetCategory;
			// if still 0, the preselected asset's category looked up through the asset manager; if
			// still 0, the first image/animation album. Example: saved 12 with SingleSelect and an
			// asset in category 7 gives 7; saved 0 with mode None and AssetCategory ID 4 gives 4.
			int selectedAlbumID = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(ConstSelectedAlbumIDKey));

			if(SelectionMode == AssetSelectionMode.MultiSelect ||
				SelectionMode == AssetSelectionMode.SingleSelect)
			{
				if(EmptyHelper.IsNullOrEmpty(SelectedAsset) == false)
				{
					selectedAlbumID = SelectedAsset.CategoryID;
				}
			}

			if((selectedAlbumID == 0))
			{
				if(EmptyHelper.IsNullOrEmpty(_selectedAssetCategory) == false)
				{
					selectedAlbumID = _selectedAssetCategory.ID;
				}
			}

			if((selectedAlbumID == 0))
			{
				if(EmptyHelper.IsNullOrEmpty(SelectedAsset) == false)
				{
					WebAssetCategory assetCategory = MainHost.Current.WebProject.AssetManager.GetAssetCategoryByID(SelectedAsset.CategoryID);
					selectedAlbumID = assetCategory.ID;
				}
			}

			if(selectedAlbumID == 0)
			{
				WebAssetCategoryCollection allFileAlbums = MainHost.Current.WebProject.AssetManager.GetAssetCategoriesByType(AssetType.ImageOrAnimation);
				if((allFileAlbums != null) && (allFileAlbums.Count > 0))
				{
					selectedAlbumID = allFileAlbums[0].ID;
				}
			}
			// The album must be shown before the preselected image can be found and selected by
			// ID.
			albumListView.Initialize(selectedAlbumID);
			if(EmptyHelper.IsNullOrEmpty(SelectedAsset) == false)
			{
				imageListView.SelectImage(SelectedAsset.ID);
			}

			// Picker layout: OK gets its picker text, Enter and Esc map to OK and Cancel, and the
			// none button follows EnableNoneButton. The OK and Cancel bounds are then swapped so
			// the two buttons trade places.
			if(SelectionMode == AssetSelectionMode.MultiSelect ||
				SelectionMode == AssetSelectionMode.SingleSelect ||
				_isSelectingCategory == true)
			{
				buttonOK.Text = Resources.Str_UIAssets_OK;

				AcceptButton = buttonOK;
				CancelButton = buttonCancel;

				buttonCancel.Visible = true;
				buttonNoImage.Visible = EnableNoneButton;

				Rectangle boundsOK = buttonOK.Bounds;
				Rectangle boundsCancel = buttonCancel.Bounds;
				buttonOK.Bounds = boundsCancel;
				buttonCancel.Bounds = boundsOK;
			}
			else
			{
				// Browsing layout: only OK remains, so both Enter and Esc close through it.
				buttonCancel.Visible = false;
				buttonNoImage.Visible = false;

				AcceptButton = buttonOK;
				CancelButton = buttonOK;
			}


			// Shows the preselected image, if any, then recomputes command states for the initial
			// selection.
			updatePreview();
			PerformUpdateUI(null);


			updatePreview();
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Commits pending changes, remembers the first selected album for the next Load, then
		/// unregisters from external edit notifications.
		/// </summary>
		private void AssetManagementImagesFormNew_FormClosing(object sender, FormClosingEventArgs e)
		{
			commit();
			if(albumListView.SelectedItemsCount > 0)
			{
				PersistanceHelper.SaveValue(ConstSelectedAlbumIDKey, albumListView.SelectedAlbums[0].ID);
			}
			MainHost.Current.ExternEditManager.RemoveNotify(this);
		}

		private void buttonReimportFromSameLocation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformReimportFromSameLocation();
		}
		private void buttonReimportFromOtherLocation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformReimportFromOtherLocation();
		}

		//event from (Control)

		private void imageListView_NeedPerformImport(object sender, EventArgs e)
		{
			albumListView.PerformImport();
		}
		/// <summary>
		/// Lets the image list ask whether an import is possible; the album list decides, and
		/// Cancel means no.
		/// </summary>
		private void imageListView_NeedCanImport(object sender, CancelEventArgs e)
		{
			e.Cancel = (albumListView.CanImport == false);
		}
		private void albumListView_NeedFocusImageList(object sender, EventArgs e)
		{
			imageListView.Focus();
		}
		private void albumListView_NeedReloadFilesList(object sender, EventArgs e)
		{
			imageListView.ReloadGrid(true);
		}
		private void albumListView_NeedSelectImageInList(object sender, AlbumListControl.NeedSelectImageInListEventArgs e)
		{
			imageListView.SelectImage(e.ImageAssetID);
		}

		private void imageListView_NeedUpdatePreview(object sender, EventArgs e)
		{
			updatePreview();
		}
		private void editImageToolStripButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			imageListView.PerformEditImage();
		}

		/// <summary>
		/// After a confirmation that defaults to No, the compressible source files of each selected
		/// album are compressed one album at a time. count totals the files, and calls counts the
		/// albums processed, including albums with no compressible file. percentages sums the value
		/// CompressImages returns for each album. Example: two albums returning 30 and 50 report
		/// (30+50)/2 = 40; with no album the average is 0 rather than a division by zero.
		/// </summary>
		private void buttonOptimizeImages_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DialogResult res = MainHost.Current.MessageBoxShow(this, Resources.AssetManagementImagesFormNew_buttonOptimizeImages_Confirm, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if(res == DialogResult.Yes)
			{
				WebAssetCategoryCollection albums = albumListView.GetSelectedAlbums();
				int count = 0;
				int calls = 0;
				int percentages = 0;


				DoWorkEventHandler cb = delegate(Object sl, DoWorkEventArgs el)
				{
					foreach(WebAssetCategory album in albums)
					{
						WebImageAssetCollection imageAssets = MainHost.Current.WebProject.AssetManager.GetImageAssetsByCategoryID(album.ID);
						List<ZlpFileInfo> files = new List<ZlpFileInfo>();
						foreach(WebImageAsset imageAsset in imageAssets)
						{
							string physFile = imageAsset.SourceFilePath.FullName;
							if(PngImageCompressor.CanCompress(physFile))
							{
								files.Add(new ZlpFileInfo(physFile));
								count++;
							}
						}

						percentages += PngImageCompressor.CompressImages(files.ToArray());
						calls++;
					}
				};

				// The result message below reads count, calls and percentages right after this
				// block, so it relies on the work having ended by the time the block exits.
				using(new BackgroundWorkerLongProgressGui(MainHost.Current, cb, ProgressCancellationMode.Cancellable))
				{
				}

				MainHost.Current.MessageBoxShow(this, string.Format(Resources.AssetManagementImagesFormNew_buttonOptimizeImages_Done, count, calls > 0 ? (int)((double)percentages / calls) : 0), RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// The grid is reloaded only when at least one file was handed to the compressor.
				if(count > 0)
				{
					imageListView.ReloadGrid(true);
				}
			}
		}

		/// <summary>
		/// Copies the list's current view mode into the check marks. _ignoreCheckChanged keeps the
		/// CheckedChanged handlers from applying those same modes back, and finally clears the flag
		/// even if a property throws.
		/// </summary>
		private void viewBarSubItem_Popup(object sender, EventArgs e)
		{
			_ignoreCheckChanged = true;
			try
			{
				thumbnails48BarItem.Checked = imageListView.IsThumbnailsMode48;
				thumbnails96BarItem.Checked = imageListView.IsThumbnailsMode96;
				thumbnails120BarItem.Checked = imageListView.IsThumbnailsMode120;
				thumbnails150BarItem.Checked = imageListView.IsThumbnailsMode150;
				thumbnails200BarItem.Checked = imageListView.IsThumbnailsMode200;
				showDetailsOnThumbnailsBarItem.Checked = imageListView.WantShowDetailsOnThumbnails;
				viewDetailsBarItem.Checked = imageListView.IsDetailsMode;
			}
			finally
			{
				_ignoreCheckChanged = false;
			}
		}

		/// <summary>
		/// Acts only on user changes, not on the check marks set by viewBarSubItem_Popup; the
		/// handlers below follow the same rule.
		/// </summary>
		private void thumbnails48BarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(_ignoreCheckChanged == false)
			{
				imageListView.SetThumbnailsMode48();
			}
		}
		private void thumbnails96BarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(_ignoreCheckChanged == false)
			{
				imageListView.SetThumbnailsMode96();
			}
		}
		private void thumbnails120BarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(_ignoreCheckChanged == false)
			{
				imageListView.SetThumbnailsMode120();
			}
		}
		private void thumbnails150BarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(_ignoreCheckChanged == false)
			{
				imageListView.SetThumbnailsMode150();
			}
		}
		private void thumbnails200BarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(_ignoreCheckChanged == false)
			{
				imageListView.SetThumbnailsMode200();
			}
		}
		private void showDetailsOnThumbnailsBarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(_ignoreCheckChanged == false)
			{
				imageListView.SetWantShowDetailsOnThumbnails();
			}
		}

		private void viewDetailsBarItem_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(_ignoreCheckChanged == false)
			{
				imageListView.SetDetailsMode();
			}
		}
	}
}
