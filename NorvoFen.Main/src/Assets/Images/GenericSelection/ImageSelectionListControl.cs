/*
 * Shows the image assets of one album as thumbnails and reports selection to its host.
 * NotifyAlbumChanged switches the album, reloads only when the album ID differs from the previous
 * one, and then selects the first item. Selection changes, and double clicks made while something
 * is selected, are raised as events. SelectedImages reads the asset from each selected item's Tag.
 * A view-info controller restores the thumbnail or details layout on load and toggles it from the
 * right-click menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.Main.Tools.ImagesListViewing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Assets.Images.GenericSelection
{
	public partial class ImageSelectionListControl : DevExpressXtraUserControlBase
	{
		private readonly ImageListViewViewInfoController _viewInfoController;
		/// <summary>
		/// Album shown before the latest NotifyAlbumChanged call; ReloadGrid compares its ID with
		/// the current album to skip redundant reloads.
		/// </summary>
		private WebAssetCategory _previousSelectedAssetCategory;

		public ImageSelectionListControl()
		{
			InitializeComponent();

			// In the designer the list is left unconfigured and _viewInfoController stays null.
			if(!DesignModeHelper.IsDesignMode)
			{
				thumbnailListView.RetryOnError = true;
				thumbnailListView.GroupOrder = Manina.Windows.Forms.SortOrder.None;
				thumbnailListView.GroupColumn = -1;
				
				_viewInfoController = new ImageListViewViewInfoController(thumbnailListView, this);
			}
		}

		#region Properties

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedItemsCount
		{
			get
			{
				return thumbnailListView.SelectedItems.Count;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool MultiSelect
		{
			set { thumbnailListView.MultiSelect = value; }
		}


		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEnumerable<WebImageAsset> SelectedImages
		{
			get
			{
				// Returns an array built at the time of the call, so later selection changes don't
				// alter it; each Tag must hold a WebImageAsset or the cast throws.
				return 
					thumbnailListView.SelectedItems
						.Select(selectedItem => (WebImageAsset)selectedItem.Tag)
						.ToArray();
			}
		}
		#endregion

		#region DoUpdateUI

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips updates in the designer and while the application exits, and lets
			// UuiController reject the request before the base update runs.
			if(DesignModeHelper.IsDesignMode ||
				AppHost.MainHost.Instance.IsExiting)
			{
				return;
			}
			if (!UuiController.ShouldProcess(information))
				return;
			base.DoUpdateUI(information);
		}

		#endregion

		#region Events

		public event EventHandler SelectedImageChanged;

		#endregion

		public void NotifyAlbumChanged(WebAssetCategory selectedAlbum)
		{
			// The old album is captured before the new one is assigned, so ReloadGrid compares
			// against the album actually shown until now.
			_previousSelectedAssetCategory = thumbnailListView.SelectedAssetCategory;
			thumbnailListView.SelectedAssetCategory = selectedAlbum;
			ReloadGrid(false);
			PerformUpdateUI(null);

			if (thumbnailListView.Items.Count > 0)	// sonst erzeugt er einen Error
			{
				thumbnailListView.Items[0].Selected = true;
			}
		}

		private void ReloadGrid(bool force)
		{
			// The reload is skipped only when it is not forced and both albums are non-null with
			// equal IDs; for example, moving from ID 5 to ID 5 keeps the loaded items, while a
			// null on either side always reloads.
			if (!force &&
				 thumbnailListView.SelectedAssetCategory != null &&
				 _previousSelectedAssetCategory != null &&
				 _previousSelectedAssetCategory.ID == thumbnailListView.SelectedAssetCategory.ID)
			{
				return;
			}
			thumbnailListView.Reload(thumbnailListView.SelectedAssetCategory);
			PerformUpdateUI(null);
		}

		#region Original Einträge

		private void thumbnailListView_SelectionChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
			if(SelectedImageChanged != null)
			{
				SelectedImageChanged(this, EventArgs.Empty);
			}
		}

		private void ImageSelectionListControl_Load(object sender, EventArgs e)
		{
			if(!DesignModeHelper.IsDesignMode)
			{
				_viewInfoController.RestoreViewInfo("imageAlbum.", ViewInfoMode.Thumbnails);
			}
		}

		private void thumbnailListView_CacheError(object sender, Manina.Windows.Forms.CacheErrorEventArgs e)
		{
			EltaTor.Logging.LogCentral.Current.Error(e.Error);
		}

		private void thumbnailListView_MouseClick(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				popupMenu.ShowPopup(Control.MousePosition);
			}
		}

		private void buttonShowDetails_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Switches to the other of the two modes, plain thumbnails or thumbnails with details.
			_viewInfoController.ApplyViewInfo(_viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails) ? ViewInfoMode.Thumbnails : ViewInfoMode.ThumbnailsDetails);
		}

		private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Syncs the check mark with the current mode each time the menu opens.
			buttonShowDetails.Checked = _viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails);
			this.PerformUpdateUI(null);
		}

		public event EventHandler ImageDoubleClicked;
		private void thumbnailListView_ItemDoubleClick(object sender, Manina.Windows.Forms.ItemClickEventArgs e)
		{
			PerformUpdateUI(null);
			if(SelectedItemsCount > 0)
			{
				if(ImageDoubleClicked != null)
				{
					ImageDoubleClicked(this, EventArgs.Empty);
				}
			}
		}

		#endregion
	}
}
