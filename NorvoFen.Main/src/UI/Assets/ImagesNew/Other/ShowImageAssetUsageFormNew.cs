/*
 * Lists where one image asset is used and returns a navigation target to the caller. The caller
 * calls Initialize before showing the form, and Scan runs on Shown. Scan fills the list and stores
 * each row's target in its Tag. Goto decodes the selected row's Tag into PageID and PageItemID and
 * closes with DialogResult.Yes. Window state is restored on Load and saved on FormClosing.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBase;
using NorvoFen.Main.Code.AppHost;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.UI.Assets.ImagesNew.Other
{
	public partial class ShowImageAssetUsageFormNew  : DevExpressXtraFormBase
	{
		public ShowImageAssetUsageFormNew()
		{
		 	InitializeComponent();
		}

		#region Initialization

		private WebImageAsset _imageAsset;
		/// <summary>
		/// Must be called before the form is shown, because Scan reads _imageAsset.
		/// </summary>
		public void Initialize(WebImageAsset imageAsset)
		{
			_imageAsset = imageAsset;
		}

		#endregion

		#region UpdateUI

		public override void DoUpdateUI(RuntimeGui.Code.UIUpdating.UpdateUIInformation information)
		{
			if (MainHost.Current.IsExiting)
			    return;
			if (!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);
			bool isAnythingSelected = elementListView.SelectedItems.Count == 1;
			// Goto stays disabled while scanning and unless exactly one row is selected, so
			// buttonGoto_Click can read SelectedItems[0].
			buttonGoto.Enabled = _isScanning ? false : isAnythingSelected;
		}

		#endregion

		#region Result properties

		/// <summary>
		/// Set only by buttonGoto_Click, so it is meaningful only when DialogResult is Yes; 0 means
		/// the target is a whole page.
		/// </summary>
		public int PageItemID
		{
			get;
			private set;
		}

		public int PageID
		{
			get;
			private set;
		}

		#endregion

		#region Event handlers

		#region Scannig

		private void Scan()
		{
			elementListView.Items.Clear();
			PerformUpdateUI();

			try
			{
				using (LongProgressGuiSingleThreaded lpg = new LongProgressGuiSingleThreaded(this))
				{
					try
					{
						_isScanning = true;

						// The usage lookup takes a collection, so the single asset is wrapped in
						// one.
						WebImageAssetCollection wic = new WebImageAssetCollection();
						wic.Add(_imageAsset);
						WebImageAssetCollection webImageAssets = wic;
						ImageAssetUsage[] assetUsages = MainHost.Current.WebProject.AssetManager.GetImageAssetsUsages(webImageAssets);
						if (assetUsages != null)
						{
							foreach (ImageAssetUsage assetUsage in assetUsages)
							{
								int tag;
								// Tag sign encodes the row kind: page item 42 gives -42, and a
								// page-only usage on page 7 gives 7.
								if (assetUsage.PageItemID > 0)
								{
									tag = -assetUsage.PageItemID;
								}
								else
								{
									tag = assetUsage.PageID;
								}

								ListViewItem newItem = 
									new ListViewItem(
									new string[] {
											  assetUsage.PageName,assetUsage.PageItemName
									});
								newItem.ImageKey = "page";
								newItem.Tag = tag;

								elementListView.Items.Add(newItem);
							}
						}

						// Also reached when assetUsages is null, so the user gets the message and
						// the form closes with Cancel.
						if (elementListView.Items.Count <= 0)
						{
							MainHost.Current.MessageBoxShow(this,
								Resources.Str_UIAssets_TheImageIsNotUsedInYourWebProject,
								RuntimeBaseConfiguration.ApplicationTitle,
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							DialogResult = DialogResult.Cancel;
							Close();
						}
					}
					finally
					{
						// Reset even on failure so the next DoUpdateUI can enable Goto again.
						_isScanning = false;
					}
				}
			}
			catch (CancelOperationException)
			{
				// just cancel it off
			}

		}

		private bool _isScanning;

		#endregion


		private void ShowImageAssetUsageForm_Load(object sender, EventArgs e)
		{
			PersistanceHelper.RestoreState(this);

			CenterToParent();
			// Sizes the columns once before any resize event; the handler ignores its arguments.
			elementListView_SizeChanged(null, null);
			PerformUpdateUI();
		}

		private void ShowImageAssetUsageForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			PersistanceHelper.SaveState(this);
		}

		private void elementListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void elementListView_DoubleClick(object sender, EventArgs e)
		{
			PerformUpdateUI();
			// Refreshes Enabled first so it reflects the current selection.
			if (buttonGoto.Enabled)
				buttonGoto.PerformClick();
		}

		private void elementListView_SizeChanged(object sender, EventArgs e)
		{
			FormHelper.ResizeListViewColumns(elementListView, new double[]{0.5, 0.5});
		}

		#endregion

		private void ShowImageAssetUsageForm_Shown(object sender, EventArgs e)
		{
			Scan();
		}

		private void buttonGoto_Click(object sender, EventArgs e)
		{
			ListViewItem item = elementListView.SelectedItems[0];
			int tag = (int)item.Tag;

			if (tag < 0)
			{
				PageItemID = -tag;
				// A page item row has no page ID in its Tag, so the owning page is read from the
				// working version.
				WebPageItem pi = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(PageItemID, VersioningVersion.WorkingVersionID);
				PageID = pi.PageID;
			}
			else
			{
				PageItemID = 0;
				PageID = tag;
			}

			// Yes, rather than the OK button's OK, tells the caller to navigate.
			DialogResult = DialogResult.Yes;
			Close();
		}
	}
}
