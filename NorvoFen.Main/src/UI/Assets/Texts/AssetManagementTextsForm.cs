/*
 * Shows the text assets of one category in a list view, with an excerpt column and a read-only
 * preview of the single selected text. Load works out which category to open, fills the combo, and
 * lets the combo's change handler reload the grid through ReloadGrid and Reload. New and edited
 * texts are only marked NeedCommit. Commit stores them later: before each reload, before editing
 * categories, on OK and on closing. The _insideReload and _dontSelectAssetAutomatically flags keep
 * nested event calls from reloading twice or from overriding the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Common;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.UserManagement;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Locking;

namespace NorvoFen.Main.UI.Assets.Texts
{
	public partial class AssetManagementTextsForm : NorvoFen.RuntimeGui.Code.FormBase
	{
		/// <summary>
		/// While true, the combo change handler leaves the selection alone, so the text chosen by
		/// SelectText during Load is not replaced by the first item.
		/// </summary>
		private bool _dontSelectAssetAutomatically = false;
		/// <summary>
		/// Selecting mode turns off multi-select in UpdateUI. The Asset setter also switches it on.
		/// </summary>
		private bool _isSelectingAsset = false;
		/// <summary>
		/// Re-entrance guard for Reload, so events raised while the list is being rebuilt cannot
		/// start a second reload.
		/// </summary>
		private bool _insideReload;
		private WebTextAsset _selectedAsset;
		/// <summary>
		/// The category whose texts are listed. ReloadGrid compares the combo selection against it
		/// by ID to skip redundant reloads.
		/// </summary>
		private WebAssetCategory _selectedAssetCategory;

		public override void UpdateUI()
		{
			base.UpdateUI ();

			// Edit needs exactly one selected text, Delete needs at least one, and New only needs
			// a category.
			bool bAlbumSelected = this.albumComboBox.SelectedItem is WebAssetCategory;

			int nSelectedAssetsCount = this.textListView.SelectedItems.Count;

			bool bEnableSelected = (bAlbumSelected && nSelectedAssetsCount > 0);
			bool bParticularAssetSelected = (bEnableSelected && nSelectedAssetsCount == 1);

			this.textListView.Enabled = bAlbumSelected;
			this.textListView.MultiSelect = !this._isSelectingAsset;

			this.buttonNewText.Enabled = bAlbumSelected;
			this.buttonEditText.Enabled = bParticularAssetSelected;
			this.buttonDeleteText.Enabled = bEnableSelected;
		}

		public AssetManagementTextsForm()
		{
			InitializeComponent();
		}

		public bool WantSelectAsset
		{
			get
			{
				return this._isSelectingAsset;
			}
			set
			{
				this._isSelectingAsset = value;
			}
		}

		public WebTextAsset Asset
		{
			get
			{
				return this._selectedAsset;
			}
			set
			{
				this._selectedAsset = value;
				// Handing in an asset implies selecting mode, so Load will open that asset's
				// category.
				this._isSelectingAsset = true;
			}
		}

		public WebAssetCategory AssetCategory
		{
			get
			{
				return this._selectedAssetCategory;
			}
			set
			{
				this._selectedAssetCategory = value;
			}
		}

		/// <summary>
		/// Rebuilds the combo and selects the category whose ID matches categoryToSelect, or the
		/// first category when there is no match or no argument.
		/// </summary>
		private void FillCategoriesCombo(WebAssetCategory categoryToSelect)
		{
			WebAssetCategoryCollection categories = Host.Current.WebProject.AssetManager.GetAssetCategoriesByType(AssetType.TextAsset);

			WebAssetCategory first = null;

			this.albumComboBox.Items.Clear();
			if (categories != null && categories.Count > 0)
			{
				first = categories[0];
				if (!DBObjectBase.IsNullOrEmpty(categoryToSelect))
				{
					foreach (WebAssetCategory category in categories)
					{
						if (category.ID == categoryToSelect.ID)
						{
							first = category;
							break;
						}
					}
				}

				this.albumComboBox.Items.AddRange(categories.ToArray());
			}

			if (first != null)
			{
				this.albumComboBox.SelectedItem = first;
			}
			else if (this.albumComboBox.Items.Count <= 0)
			{
				this.albumComboBox.SelectedIndex = -1;
			}
			else
			{
				this.albumComboBox.SelectedIndex = 0;
			}

			// Invoked directly so the grid and buttons refresh however the selection was set.
			// ReloadGrid still skips the reload when the category ID has not changed.
			this.albumComboBox_SelectedIndexChanged(null, null);
		}
		
		/// <summary>
		/// Selects, focuses and scrolls to the first item whose asset has this ID. If nothing
		/// matches, the selection is left unchanged.
		/// </summary>
		private void SelectText(int id)
		{
			foreach (ListViewItem item in this.textListView.Items)
			{
				WebTextAsset asset = item.Tag as WebTextAsset;
				if (asset.ID == id)
				{
					this.textListView.Focus();
					item.Selected = true;
					item.Focused = true;
					item.EnsureVisible();

					break;
				}
			}
		}

		private void ReloadGrid(bool force)
		{
			WebAssetCategory albumSelected = this.albumComboBox.SelectedItem as WebAssetCategory;
			// Example: if the shown category has ID 3 and the combo still holds ID 3, nothing
			// reloads unless force is true.
			if (force || (albumSelected != null && (this._selectedAssetCategory == null || albumSelected.ID != this._selectedAssetCategory.ID)))
			{
				this._selectedAssetCategory = albumSelected;

				Reload(albumSelected);
				this.UpdateUI();
			}
		}

		private void UpdatePreview()
		{
			bool somethingFound = false;

			// The preview shows content only for exactly one selected text. Zero or several
			// selected items clear it.
			if (this.textListView.SelectedItems.Count == 1)
			{
				WebTextAsset selectedAsset = this.textListView.SelectedItems[0].Tag as WebTextAsset;
				if (selectedAsset != null)
				{
					this.previewTextBox.Text = selectedAsset.Content;
					somethingFound = true;
				}
			}

			if (!somethingFound)
			{
				this.previewTextBox.Text = string.Empty;
			}

			this.UpdateUI();
		}

		private void Reload(WebAssetCategory textAssetCategory)
		{
			if (!this._insideReload)
			{
				this._insideReload = true;
				try
				{
					this._selectedAssetCategory = textAssetCategory;

					// Must run before the list is cleared, because Commit only finds pending
					// assets through the current list items.
					this.Commit();

					WebTextAssetCollection assets = Host.Current.WebProject.AssetManager.GetTextAssetsByCategoryID(this._selectedAssetCategory.ID);
					this.AddTextAssetsToListView(assets);

					this.UpdatePreview();
				}
				finally
				{
					this._insideReload = false;
				}
			}
		}

		private void AddTextAssetsToListView(WebTextAssetCollection assets)
		{
			this.textListView.Items.Clear();

			if (assets != null)
			{
				foreach (WebTextAsset asset in assets)
				{
					this.AddTextAssetToListView(asset);
				}
			}
		}

		private ListViewItem AddTextAssetToListView(WebTextAsset asset)
		{
			ListViewItem item = new ListViewItem();
			// A freshly loaded asset matches what is stored. New texts therefore have to be marked
			// NeedCommit after this call.
			asset.CommitState = CommitState.NothingToCommit;

			this.UpdateTextAssetInListView(item, asset);

			this.textListView.Items.Add(item);
			return item;
		}

		private void UpdateTextAssetInListView(ListViewItem item, WebTextAsset asset)
		{
			// A new ListViewItem holds one subitem, its own text, so one more is added for the
			// excerpt column.
			while (item.SubItems.Count < 2)
			{
				item.SubItems.Add(string.Empty);
			}

			item.SubItems[0].Text = asset.Name;

			item.SubItems[1].Text = asset.ContentSingleLineExcerpt;

			item.Tag = asset;
			item.ImageKey = "text";

			// Items are grouped in the list view by the asset's UI category name.
			item.Group = UserManagementForm.FindListViewGroupByName(this.textListView, asset.UICategoryName);
		}

		/// <summary>
		/// Stores every listed asset marked NeedCommit and resets its state, so a second call right
		/// after does nothing.
		/// </summary>
		private void Commit()
		{
			foreach (ListViewItem item in this.textListView.Items)
			{
				DBObjectBase asset = item.Tag as DBObjectBase;
				if (asset.CommitState == CommitState.NeedCommit)
				{
					asset.Store();
					asset.CommitState = CommitState.NothingToCommit;
				}
			}
		}

		private void AssetManagementTextsForm_Load(object sender, EventArgs e)
		{
			PersistanceHelper.RestoreState(this);
			this.CenterToParent();

			// Category precedence: a preselected asset's category overrides the remembered ID.
			// Next come the preset category, then the asset's category looked up by ID, then the
			// first text category. Example: remembered 0 and a preset category with ID 7 gives 7.
			int categoryIDToSelect = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("AssetManagementTexts.CategoryIDToSelect", 0));
			if (this._isSelectingAsset && !DBObjectBase.IsNullOrEmpty(this._selectedAsset))
			{
				categoryIDToSelect = this._selectedAsset.CategoryID;
			}

			// Column types are set before the list view state is restored, so the restored sorting
			// has a type for each of the two string columns.
			this.textListView.ColumnTypes = new Type[] { typeof(string), typeof(string) };
			PersistanceHelper.RestoreState(this.textListView);

			if (categoryIDToSelect == 0 && !DBObjectBase.IsNullOrEmpty(this._selectedAssetCategory))
			{
				categoryIDToSelect = this._selectedAssetCategory.ID;
			}

			if (categoryIDToSelect == 0 && !DBObjectBase.IsNullOrEmpty(this._selectedAsset))
			{
				WebAssetCategory category = Host.Current.WebProject.AssetManager.GetAssetCategoryByID(this._selectedAsset.CategoryID);
				categoryIDToSelect = category.ID;
			}

			if (categoryIDToSelect == 0)
			{
				WebAssetCategoryCollection categories = Host.Current.WebProject.AssetManager.GetAssetCategoriesByType(AssetType.TextAsset);
				if (categories != null && categories.Count > 0)
				{
					categoryIDToSelect = categories[0].ID;
				}
			}

			WebAssetCategory albumToSelect = Host.Current.WebProject.AssetManager.GetAssetCategoryByID(categoryIDToSelect);
			this._selectedAssetCategory = null;

			this._dontSelectAssetAutomatically = true;
			try
			{
				FillCategoriesCombo(albumToSelect);

				if (!DBObjectBase.IsNullOrEmpty(this._selectedAsset))
				{
					this.SelectText(this._selectedAsset.ID);
				}

				this.albumComboBox_SelectedIndexChanged(null, null);
				this.UpdatePreview();
			}
			finally
			{
				this._dontSelectAssetAutomatically = false;
			}

			// Called by hand to split the columns after the restored layout is applied.
			this.textListView_SizeChanged(null, null);

			this.UpdateUI();
		}

		private void AssetManagementTextsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			PersistanceHelper.SaveState(this);
			PersistanceHelper.SaveState(this.textListView);
			if (!DBObjectBase.IsNullOrEmpty(this._selectedAssetCategory))
			{
				PersistanceHelper.SaveValue("AssetManagementTexts.CategoryIDToSelect", this._selectedAssetCategory.ID);
			}

			this.Commit();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			this.ExecuteHelp();
		}

		private void buttonDeleteText_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.textListView.SelectedItems)
			{
				WebTextAsset text = item.Tag as WebTextAsset;

				// Each selected text is locked and released at once, before the question is asked.
				using (Host.Current.WebProject.LockManager.Lock(text))
				{
					// nothing to do here
				}
			}

			if (Host.Current.MessageBoxShow(this, Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedItems, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// The selection is copied first, because removing items from the list view changes
				// SelectedItems while it is being enumerated.
				List<ListViewItem> items = new List<ListViewItem>();
				foreach (ListViewItem item in this.textListView.SelectedItems)
				{
					items.Add(item);
				}

				foreach (ListViewItem item in items)
				{
					WebTextAsset text = item.Tag as WebTextAsset;

					text.Delete();
					this.textListView.Items.Remove(item);
				}

			}
		}

		private void albumComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ReloadGrid(false);

			this.UpdateUI();

			// Picks the first text so the preview and buttons have something to show, except
			// during Load.
			if (!this._dontSelectAssetAutomatically && this.textListView.Items.Count > 0)
			{
				this.textListView.Items[0].Selected = true;
			}
		}

		private void buttonEditAlbum_Click(object sender, EventArgs e)
		{
			WebAssetCategory selected = this.albumComboBox.SelectedItem as WebAssetCategory;
			using (AssetCategoriesForm form = new AssetCategoriesForm())
			{
				form.Initialize((selected == null ? -1 : selected.ID), AssetType.TextAsset);

				// Pending edits are stored before the category dialog opens.
				this.Commit();

				if (form.ShowDialog(this) == DialogResult.OK)
				{
					if (selected != null)
					{
						// The category is fetched again by ID to get its current data after the
						// dialog, and the combo is rebuilt around it.
						WebAssetCategory newSelected = Host.Current.WebProject.AssetManager.GetAssetCategoryByID(selected.ID);
						this.FillCategoriesCombo(newSelected);
					}
					else
					{
						this.FillCategoriesCombo(null);
					}
					this.UpdateUI();
				}
			}
		}

		private void textListView_DoubleClick(object sender, EventArgs e)
		{
			// Refreshing first makes the Edit button's enabled state match the current selection,
			// so a double-click edits only when one text is selected.
			this.UpdateUI();
			if (this.buttonEditText.Enabled)
			{
				this.buttonEditText.PerformClick();
			}
		}

		private void textListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdatePreview();
		}

		private void textListView_SizeChanged(object sender, EventArgs e)
		{
			// Splits the list width equally between the name and excerpt columns.
			FormHelper.ResizeListViewColumns(this.textListView, new double[] { 0.50, 0.50 });
		}

		private void buttonNewText_Click(object sender, EventArgs e)
		{
			WebTextAsset newText = new WebTextAsset(Host.Current.WebProject);
			using (TextAssetEditForm form = new TextAssetEditForm())
			{
				// The new text takes the category shown in the combo. It is only added to the
				// list, and later stored, when the edit dialog returns OK.
				newText.Category = this.albumComboBox.SelectedItem as WebAssetCategory;
				form.Asset = newText;
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					this.AddTextAssetToListView(newText).Selected = true;
					// Set after adding, because AddTextAssetToListView resets the state to
					// NothingToCommit.
					newText.CommitState = CommitState.NeedCommit;

					this.UpdateUI();
				}
			}
		}

		private void buttonEditText_Click(object sender, EventArgs e)
		{
			ListViewItem item = this.textListView.SelectedItems[0];
			WebTextAsset text = item.Tag as WebTextAsset;
			if (text != null)
			{
				using (LockGuard lockGuard = Host.Current.WebProject.LockManager.Lock(text))
				{
					// The dialog edits a clone while the lock is held. Only on OK is it copied
					// back and marked for commit, so Cancel leaves the original untouched.
					WebTextAsset newText = text.Clone() as WebTextAsset;

					using (TextAssetEditForm form = new TextAssetEditForm())
					{
						form.Asset = newText;

						if (form.ShowDialog(this) == DialogResult.OK)
						{
							text.CopyFrom(newText);
							text.CommitState = CommitState.NeedCommit;

							this.UpdateTextAssetInListView(item, text);

							this.UpdateUI();
						}
					}
				}
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The button's DialogResult closes the form afterwards. FormClosing then commits
			// again, which finds nothing left to store.
			this.Commit();
		}
	}
}
