/*
 * Edits a WebFolderAsset in a modal dialog: its source folder, subfolder flag, relative
 * destination, and two lists of include and exclude items. The caller assigns Asset before showing
 * the form. Load copies the asset into the lists and controls, and OK copies everything back and
 * validates it. Include and exclude entries are edited in a DynamicFolderIncludesEditForm
 * sub-dialog. After each change the handlers call PerformUpdateUI, and DoUpdateUI recomputes which
 * buttons are enabled.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Tools;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.ExtendedControls;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

#endregion

namespace NorvoFen.Main.UI.Assets.DynamicFolders
{
	public class DynamicFolderEditForm : DevExpressXtraFormBase
	{
		#region doUpdateUI
		/// <summary>
		/// Returns early in the designer, while the host is exiting, or when UuiController declines
		/// this update. Otherwise it derives each button's Enabled state from the current text and
		/// the list selections.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if(DesignMode)
				return;

			if(MainHost.Current.IsExiting)
				return;

			if(!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			// Both fields are trimmed first, so a source of "   " counts as empty and keeps OK
			// disabled.
			buttonOK.Enabled = !string.IsNullOrEmpty(sourceFolderTextBox.Text.Trim()) &&
				!string.IsNullOrEmpty(destinationTextBox.Text.Trim());

			// Edit needs exactly one selected entry because the edit handlers read only
			// SelectedItems[0]. Remove is enabled for one or more selected entries, and its
			// handlers also act on SelectedItems[0].
			buttonIncludeEdit.Enabled = includesListBox.SelectedItems.Count == 1;
			buttonIncludeRemove.Enabled = includesListBox.SelectedItems.Count > 0;

			buttonExcludeEdit.Enabled = excludesListBox.SelectedItems.Count == 1;
			buttonExcludeRemove.Enabled = excludesListBox.SelectedItems.Count > 0;
		}
		#endregion

		#region variables
		/// <summary>
		/// The asset being edited, set through Asset. Load, OK, Browse and the add handlers
		/// dereference it, so it must be assigned before the form is shown.
		/// </summary>
		private WebFolderAsset _asset;
		#endregion

		#region fillLists
		/// <summary>
		/// Clears each list before filling it, so a repeated call does not duplicate entries. A
		/// null include or exclude collection leaves its list empty.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			includesListBox.Items.Clear();
			var includes = _asset.IncludeItems;
			if(includes != null)
			{
				foreach(FolderAssetIncludeExcludeItem includeItem in includes)
				{
					addIncludeExcludeItemToList(includeItem, includesListBox);
				}
			}

			excludesListBox.Items.Clear();
			var excludes = _asset.ExcludeItems;
			if(excludes != null)
			{
				foreach(FolderAssetIncludeExcludeItem excludeItem in excludes)
				{
					addIncludeExcludeItemToList(excludeItem, excludesListBox);
				}
			}
		}
		#endregion

		#region fill Controls and Item
		/// <summary>
		/// Writes the asset's current values into the text boxes and the check box. Setting Text
		/// raises TextChanged, which also triggers a UI update.
		/// </summary>
		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			sourceFolderTextBox.Text = _asset.SourceFolderPathAbsolute;
			includeSubFoldersCheckBox.Checked = _asset.IncludeSubFolders;
			destinationTextBox.Text = _asset.DestinationFolderRelative;
		}

		/// <summary>
		/// Writes the raw, untrimmed text back to the asset. Each include and exclude collection is
		/// then replaced by the list box contents in their displayed order.
		/// </summary>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			_asset.SourceFolderPathAbsolute = sourceFolderTextBox.Text;
			_asset.IncludeSubFolders = includeSubFoldersCheckBox.Checked;
			_asset.DestinationFolderRelative = destinationTextBox.Text;

			_asset.IncludeItems.Clear();
			foreach(FolderAssetIncludeExcludeItem item in includesListBox.Items)
			{
				_asset.IncludeItems.Add(item);
			}

			_asset.ExcludeItems.Clear();
			foreach(FolderAssetIncludeExcludeItem item in excludesListBox.Items)
			{
				_asset.ExcludeItems.Add(item);
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Fills the lists before the controls, then runs one UI update so the button states match
		/// the loaded asset.
		/// </summary>
		private void DynamicFolderEditForm_Load(object sender, EventArgs e)
		{

			if(!DesignMode)
			{
				CenterToParent();

				InitiallyFillLists();
				FillItemToControls();

				PerformUpdateUI(null);
			}
		}

		private void DynamicFolderEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		/// <summary>
		/// buttonOK carries DialogResult.OK, so a click would normally close the form. On a
		/// ValidationException the result is reset to None to keep the dialog open, and the
		/// exception is rethrown. The asset has already been overwritten by FillControlsToItem at
		/// that point.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				FillControlsToItem();
				_asset.Validate();
			}
			catch(ValidationException)
			{
				DialogResult = DialogResult.None;
				throw;
			}
		}

		#region Browse
		/// <summary>
		/// Opens the folder browser seeded with the current source text. Only an OK result changes
		/// anything.
		/// </summary>
		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			using(var frm = new BrowseFileMacrosForm())
			{
				frm.Initialize(sourceFolderTextBox.Text, MacroCategory.Folders, true);
				if(frm.ShowDialog(this) == DialogResult.OK)
				{
					sourceFolderTextBox.Text = frm.Path;

					// The default destination is filled in only when EmptyHelper reports the asset
					// as empty and no destination has been typed. An existing destination is never
					// overwritten.
					if(EmptyHelper.IsNullOrEmpty(_asset) &&
						string.IsNullOrEmpty(destinationTextBox.Text))
					{
						destinationTextBox.Text = "/media/files/dyn";
					}

					PerformUpdateUI(null);
				}
			}
		}
		#endregion

		#region Selection Changed
		private void includesListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void excludesListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}
		#endregion

		#region add and remove
		/// <summary>
		/// The new item is built with the asset and the Include type. It reaches the list only if
		/// the sub-dialog returns OK, and the index returned by the add is used to select it.
		/// </summary>
		private void buttonIncludeAdd_Click(object sender, EventArgs e)
		{
			var item = new FolderAssetIncludeExcludeItem(_asset,
				 FolderAssetIncludeExcludeItem.ItemType.Include);
			using(var frm = new DynamicFolderIncludesEditForm())
			{
				frm.Item = item;

				if(frm.ShowDialog(this) == DialogResult.OK)
				{
					includesListBox.SetSelected(addIncludeExcludeItemToList(
						item, includesListBox), true);

					PerformUpdateUI(null);
				}
			}
		}

		/// <summary>
		/// Calls Delete on the item and drops it from the list. The asset's own collection is
		/// rebuilt from the list only when OK runs FillControlsToItem.
		/// </summary>
		private void buttonIncludeRemove_Click(object sender, EventArgs e)
		{
			var item = (FolderAssetIncludeExcludeItem)
				includesListBox.SelectedItems[0];
			item.Delete();

			includesListBox.Items.Remove(item);

			PerformUpdateUI(null);
		}

		/// <summary>
		/// The sub-dialog edits a clone, so Cancel leaves the original untouched. On OK the clone's
		/// values are copied into the original and the list is refreshed so its text is redrawn.
		/// </summary>
		private void buttonIncludeEdit_Click(object sender, EventArgs e)
		{
			var item = (FolderAssetIncludeExcludeItem)
				includesListBox.SelectedItems[0];
			var tClone = (FolderAssetIncludeExcludeItem)item.Clone();

			using(var frm = new DynamicFolderIncludesEditForm())
			{
				frm.Item = tClone;

				if(frm.ShowDialog(this) == DialogResult.OK)
				{
					item.CopyFrom(tClone);

					includesListBox.Refresh();

					PerformUpdateUI(null);
				}
			}
		}

		/// <summary>
		/// Same flow as the include add, but creates an Exclude-type item and targets the exclude
		/// list.
		/// </summary>
		private void buttonExcludeAdd_Click(object sender, EventArgs e)
		{
			var item = new FolderAssetIncludeExcludeItem(_asset,
				FolderAssetIncludeExcludeItem.ItemType.Exclude);
			using(var frm = new DynamicFolderIncludesEditForm())
			{
				frm.Item = item;

				if(frm.ShowDialog(this) == DialogResult.OK)
				{
					excludesListBox.SetSelected(addIncludeExcludeItemToList(
						item, excludesListBox), true);

					PerformUpdateUI(null);
				}
			}
		}

		/// <summary>
		/// Exclude counterpart of the include remove.
		/// </summary>
		private void buttonExcludeRemove_Click(object sender, EventArgs e)
		{
			var item = (FolderAssetIncludeExcludeItem)
				excludesListBox.SelectedItems[0];
			item.Delete();

			excludesListBox.Items.Remove(item);

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Exclude counterpart of the include edit; the clone shields the original if the dialog is
		/// cancelled.
		/// </summary>
		private void buttonExcludeEdit_Click(object sender, EventArgs e)
		{
			var item = (FolderAssetIncludeExcludeItem)
				excludesListBox.SelectedItems[0];
			var tClone = (FolderAssetIncludeExcludeItem)item.Clone();

			using(var dlg = new DynamicFolderIncludesEditForm())
			{
				dlg.Item = tClone;

				if(dlg.ShowDialog(this) == DialogResult.OK)
				{
					item.CopyFrom(tClone);

					excludesListBox.Refresh();

					PerformUpdateUI(null);
				}
			}
		}
		#endregion

		#region double clicks
		/// <summary>
		/// The UI update runs first so Edit's Enabled state reflects the selection the double-click
		/// just made. The edit is then triggered only when exactly one entry is selected.
		/// </summary>
		private void includesListView_DoubleClick(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
			if(buttonIncludeEdit.Enabled)
			{
				buttonIncludeEdit.PerformClick();
			}
		}

		private void excludesListView_DoubleClick(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
			if(buttonExcludeEdit.Enabled)
			{
				buttonExcludeEdit.PerformClick();
			}
		}
		#endregion

		private void sourceFolderTextBox_TextChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void destinationTextBox_TextChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}
		#endregion

		#region addIncludeExcludeItemToList
		/// <summary>
		/// Returns the index at which the item was added, which the add handlers pass to
		/// SetSelected.
		/// </summary>
		private static int addIncludeExcludeItemToList(
			FolderAssetIncludeExcludeItem includeExcludeItem, ListBoxControl listBox)
		{
			return listBox.Items.Add(includeExcludeItem);
		}
		#endregion

		#region Item
		public WebFolderAsset Asset
		{
			get { return _asset; }
			set { _asset = value; }
		}
		#endregion

		/// <summary>
		/// Source-folder autocomplete suggests file-system directories; it is skipped in the
		/// designer.
		/// </summary>
		public DynamicFolderEditForm()
		{
			InitializeComponent();

			if(!DesignMode)
			{
				DevExpressHelper.MakeAutoComplete(sourceFolderTextBox,
					AutoCompleteMode.SuggestAppend, AutoCompleteSource.FileSystemDirectories);
			}
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit sourceFolderTextBox;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonBrowse;
		private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit includeSubFoldersCheckBox;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label2;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit destinationTextBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonIncludeEdit;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonIncludeRemove;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonIncludeAdd;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonExcludeEdit;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonExcludeRemove;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonExcludeAdd;
		private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
		private SolsaRel.Skinning.CustomListBox.MyListBoxControl includesListBox;
		private SolsaRel.Skinning.CustomListBox.MyListBoxControl excludesListBox;
		private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private SolsaRel.General.LineUserControl lineUserControl1;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout from resources. AcceptButton maps Enter to OK and CancelButton maps
		/// Escape to Cancel, and it wires the change, selection and double-click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicFolderEditForm));
			this.sourceFolderTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonBrowse = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.includeSubFoldersCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.includesListBox = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
			this.buttonIncludeEdit = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonIncludeRemove = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonIncludeAdd = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.excludesListBox = new SolsaRel.Skinning.CustomListBox.MyListBoxControl();
			this.buttonExcludeEdit = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonExcludeRemove = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.buttonExcludeAdd = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.label2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			this.destinationTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			this.lineUserControl1 = new SolsaRel.General.LineUserControl();
			this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			((System.ComponentModel.ISupportInitialize)(this.sourceFolderTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.includeSubFoldersCheckBox.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.includesListBox)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.excludesListBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.destinationTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// sourceFolderTextBox
			// 
			resources.ApplyResources(this.sourceFolderTextBox, "sourceFolderTextBox");
			this.sourceFolderTextBox.Bold = false;
			this.sourceFolderTextBox.Name = "sourceFolderTextBox";
			this.sourceFolderTextBox.Properties.AccessibleDescription = resources.GetString("sourceFolderTextBox.Properties.AccessibleDescription");
			this.sourceFolderTextBox.Properties.AccessibleName = resources.GetString("sourceFolderTextBox.Properties.AccessibleName");
			this.sourceFolderTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sourceFolderTextBox.Properties.Appearance.Font")));
			this.sourceFolderTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sourceFolderTextBox.Properties.Appearance.GradientMode")));
			this.sourceFolderTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("sourceFolderTextBox.Properties.Appearance.Image")));
			this.sourceFolderTextBox.Properties.Appearance.Options.UseFont = true;
			this.sourceFolderTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("sourceFolderTextBox.Properties.AutoHeight")));
			this.sourceFolderTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("sourceFolderTextBox.Properties.Mask.AutoComplete")));
			this.sourceFolderTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("sourceFolderTextBox.Properties.Mask.BeepOnError")));
			this.sourceFolderTextBox.Properties.Mask.EditMask = resources.GetString("sourceFolderTextBox.Properties.Mask.EditMask");
			this.sourceFolderTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("sourceFolderTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.sourceFolderTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("sourceFolderTextBox.Properties.Mask.MaskType")));
			this.sourceFolderTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("sourceFolderTextBox.Properties.Mask.PlaceHolder")));
			this.sourceFolderTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("sourceFolderTextBox.Properties.Mask.SaveLiteral")));
			this.sourceFolderTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("sourceFolderTextBox.Properties.Mask.ShowPlaceHolders")));
			this.sourceFolderTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("sourceFolderTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.sourceFolderTextBox.Properties.NullValuePrompt = resources.GetString("sourceFolderTextBox.Properties.NullValuePrompt");
			this.sourceFolderTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("sourceFolderTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.sourceFolderTextBox.TextChanged += new System.EventHandler(this.sourceFolderTextBox_TextChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
			this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
			this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
			this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
			this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
			this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
			this.label1.Name = "label1";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
			this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
			this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
			this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
			this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonBrowse
			// 
			resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
			this.buttonBrowse.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowse.Appearance.Font")));
			this.buttonBrowse.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonBrowse.Appearance.GradientMode")));
			this.buttonBrowse.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowse.Appearance.Image")));
			this.buttonBrowse.Appearance.Options.UseFont = true;
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.WantDrawFocusRectangle = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// includeSubFoldersCheckBox
			// 
			resources.ApplyResources(this.includeSubFoldersCheckBox, "includeSubFoldersCheckBox");
			this.includeSubFoldersCheckBox.Name = "includeSubFoldersCheckBox";
			this.includeSubFoldersCheckBox.Properties.AccessibleDescription = resources.GetString("includeSubFoldersCheckBox.Properties.AccessibleDescription");
			this.includeSubFoldersCheckBox.Properties.AccessibleName = resources.GetString("includeSubFoldersCheckBox.Properties.AccessibleName");
			this.includeSubFoldersCheckBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("includeSubFoldersCheckBox.Properties.Appearance.Font")));
			this.includeSubFoldersCheckBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("includeSubFoldersCheckBox.Properties.Appearance.GradientMode")));
			this.includeSubFoldersCheckBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("includeSubFoldersCheckBox.Properties.Appearance.Image")));
			this.includeSubFoldersCheckBox.Properties.Appearance.Options.UseFont = true;
			this.includeSubFoldersCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("includeSubFoldersCheckBox.Properties.AutoHeight")));
			this.includeSubFoldersCheckBox.Properties.AutoWidth = true;
			this.includeSubFoldersCheckBox.Properties.Caption = resources.GetString("includeSubFoldersCheckBox.Properties.Caption");
			this.includeSubFoldersCheckBox.Properties.DisplayValueChecked = resources.GetString("includeSubFoldersCheckBox.Properties.DisplayValueChecked");
			this.includeSubFoldersCheckBox.Properties.DisplayValueGrayed = resources.GetString("includeSubFoldersCheckBox.Properties.DisplayValueGrayed");
			this.includeSubFoldersCheckBox.Properties.DisplayValueUnchecked = resources.GetString("includeSubFoldersCheckBox.Properties.DisplayValueUnchecked");
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.includesListBox);
			this.panel1.Controls.Add(this.buttonIncludeEdit);
			this.panel1.Controls.Add(this.buttonIncludeRemove);
			this.panel1.Controls.Add(this.buttonIncludeAdd);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Name = "panel1";
			// 
			// includesListBox
			// 
			resources.ApplyResources(this.includesListBox, "includesListBox");
			this.includesListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("includesListBox.Appearance.Font")));
			this.includesListBox.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("includesListBox.Appearance.GradientMode")));
			this.includesListBox.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("includesListBox.Appearance.Image")));
			this.includesListBox.Appearance.Options.UseFont = true;
			this.includesListBox.Name = "includesListBox";
			this.includesListBox.SelectedIndexChanged += new System.EventHandler(this.includesListView_SelectedIndexChanged);
			this.includesListBox.DoubleClick += new System.EventHandler(this.includesListView_DoubleClick);
			// 
			// buttonIncludeEdit
			// 
			resources.ApplyResources(this.buttonIncludeEdit, "buttonIncludeEdit");
			this.buttonIncludeEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonIncludeEdit.Appearance.Font")));
			this.buttonIncludeEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonIncludeEdit.Appearance.GradientMode")));
			this.buttonIncludeEdit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonIncludeEdit.Appearance.Image")));
			this.buttonIncludeEdit.Appearance.Options.UseFont = true;
			this.buttonIncludeEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonIncludeEdit.Image")));
			this.buttonIncludeEdit.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonIncludeEdit.Name = "buttonIncludeEdit";
			this.buttonIncludeEdit.WantDrawFocusRectangle = true;
			this.buttonIncludeEdit.Click += new System.EventHandler(this.buttonIncludeEdit_Click);
			// 
			// buttonIncludeRemove
			// 
			resources.ApplyResources(this.buttonIncludeRemove, "buttonIncludeRemove");
			this.buttonIncludeRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonIncludeRemove.Appearance.Font")));
			this.buttonIncludeRemove.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonIncludeRemove.Appearance.GradientMode")));
			this.buttonIncludeRemove.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonIncludeRemove.Appearance.Image")));
			this.buttonIncludeRemove.Appearance.Options.UseFont = true;
			this.buttonIncludeRemove.Image = ((System.Drawing.Image)(resources.GetObject("buttonIncludeRemove.Image")));
			this.buttonIncludeRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonIncludeRemove.Name = "buttonIncludeRemove";
			this.buttonIncludeRemove.WantDrawFocusRectangle = true;
			this.buttonIncludeRemove.Click += new System.EventHandler(this.buttonIncludeRemove_Click);
			// 
			// buttonIncludeAdd
			// 
			resources.ApplyResources(this.buttonIncludeAdd, "buttonIncludeAdd");
			this.buttonIncludeAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonIncludeAdd.Appearance.Font")));
			this.buttonIncludeAdd.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonIncludeAdd.Appearance.GradientMode")));
			this.buttonIncludeAdd.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonIncludeAdd.Appearance.Image")));
			this.buttonIncludeAdd.Appearance.Options.UseFont = true;
			this.buttonIncludeAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonIncludeAdd.Image")));
			this.buttonIncludeAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonIncludeAdd.Name = "buttonIncludeAdd";
			this.buttonIncludeAdd.WantDrawFocusRectangle = true;
			this.buttonIncludeAdd.Click += new System.EventHandler(this.buttonIncludeAdd_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.DisabledImage")));
			this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
			this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
			this.label3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.HoverImage")));
			this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
			this.label3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.PressedImage")));
			this.label3.Name = "label3";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.excludesListBox);
			this.panel2.Controls.Add(this.buttonExcludeEdit);
			this.panel2.Controls.Add(this.buttonExcludeRemove);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.buttonExcludeAdd);
			this.panel2.Name = "panel2";
			// 
			// excludesListBox
			// 
			resources.ApplyResources(this.excludesListBox, "excludesListBox");
			this.excludesListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("excludesListBox.Appearance.Font")));
			this.excludesListBox.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("excludesListBox.Appearance.GradientMode")));
			this.excludesListBox.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("excludesListBox.Appearance.Image")));
			this.excludesListBox.Appearance.Options.UseFont = true;
			this.excludesListBox.Name = "excludesListBox";
			this.excludesListBox.SelectedIndexChanged += new System.EventHandler(this.excludesListView_SelectedIndexChanged);
			this.excludesListBox.DoubleClick += new System.EventHandler(this.excludesListView_DoubleClick);
			// 
			// buttonExcludeEdit
			// 
			resources.ApplyResources(this.buttonExcludeEdit, "buttonExcludeEdit");
			this.buttonExcludeEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonExcludeEdit.Appearance.Font")));
			this.buttonExcludeEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonExcludeEdit.Appearance.GradientMode")));
			this.buttonExcludeEdit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonExcludeEdit.Appearance.Image")));
			this.buttonExcludeEdit.Appearance.Options.UseFont = true;
			this.buttonExcludeEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonExcludeEdit.Image")));
			this.buttonExcludeEdit.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonExcludeEdit.Name = "buttonExcludeEdit";
			this.buttonExcludeEdit.WantDrawFocusRectangle = true;
			this.buttonExcludeEdit.Click += new System.EventHandler(this.buttonExcludeEdit_Click);
			// 
			// buttonExcludeRemove
			// 
			resources.ApplyResources(this.buttonExcludeRemove, "buttonExcludeRemove");
			this.buttonExcludeRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonExcludeRemove.Appearance.Font")));
			this.buttonExcludeRemove.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonExcludeRemove.Appearance.GradientMode")));
			this.buttonExcludeRemove.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonExcludeRemove.Appearance.Image")));
			this.buttonExcludeRemove.Appearance.Options.UseFont = true;
			this.buttonExcludeRemove.Image = ((System.Drawing.Image)(resources.GetObject("buttonExcludeRemove.Image")));
			this.buttonExcludeRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonExcludeRemove.Name = "buttonExcludeRemove";
			this.buttonExcludeRemove.WantDrawFocusRectangle = true;
			this.buttonExcludeRemove.Click += new System.EventHandler(this.buttonExcludeRemove_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.DisabledImage")));
			this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
			this.label4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label4.Appearance.GradientMode")));
			this.label4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.HoverImage")));
			this.label4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.Image")));
			this.label4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.PressedImage")));
			this.label4.Name = "label4";
			// 
			// buttonExcludeAdd
			// 
			resources.ApplyResources(this.buttonExcludeAdd, "buttonExcludeAdd");
			this.buttonExcludeAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonExcludeAdd.Appearance.Font")));
			this.buttonExcludeAdd.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonExcludeAdd.Appearance.GradientMode")));
			this.buttonExcludeAdd.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonExcludeAdd.Appearance.Image")));
			this.buttonExcludeAdd.Appearance.Options.UseFont = true;
			this.buttonExcludeAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonExcludeAdd.Image")));
			this.buttonExcludeAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.buttonExcludeAdd.Name = "buttonExcludeAdd";
			this.buttonExcludeAdd.WantDrawFocusRectangle = true;
			this.buttonExcludeAdd.Click += new System.EventHandler(this.buttonExcludeAdd_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
			this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
			this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
			this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
			this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
			this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
			this.label2.Name = "label2";
			// 
			// destinationTextBox
			// 
			resources.ApplyResources(this.destinationTextBox, "destinationTextBox");
			this.destinationTextBox.Bold = false;
			this.destinationTextBox.Name = "destinationTextBox";
			this.destinationTextBox.Properties.AccessibleDescription = resources.GetString("destinationTextBox.Properties.AccessibleDescription");
			this.destinationTextBox.Properties.AccessibleName = resources.GetString("destinationTextBox.Properties.AccessibleName");
			this.destinationTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("destinationTextBox.Properties.Appearance.Font")));
			this.destinationTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("destinationTextBox.Properties.Appearance.GradientMode")));
			this.destinationTextBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("destinationTextBox.Properties.Appearance.Image")));
			this.destinationTextBox.Properties.Appearance.Options.UseFont = true;
			this.destinationTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("destinationTextBox.Properties.AutoHeight")));
			this.destinationTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("destinationTextBox.Properties.Mask.AutoComplete")));
			this.destinationTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("destinationTextBox.Properties.Mask.BeepOnError")));
			this.destinationTextBox.Properties.Mask.EditMask = resources.GetString("destinationTextBox.Properties.Mask.EditMask");
			this.destinationTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("destinationTextBox.Properties.Mask.IgnoreMaskBlank")));
			this.destinationTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("destinationTextBox.Properties.Mask.MaskType")));
			this.destinationTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("destinationTextBox.Properties.Mask.PlaceHolder")));
			this.destinationTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("destinationTextBox.Properties.Mask.SaveLiteral")));
			this.destinationTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("destinationTextBox.Properties.Mask.ShowPlaceHolders")));
			this.destinationTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("destinationTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.destinationTextBox.Properties.NullValuePrompt = resources.GetString("destinationTextBox.Properties.NullValuePrompt");
			this.destinationTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("destinationTextBox.Properties.NullValuePromptShowForEmptyValue")));
			this.destinationTextBox.TextChanged += new System.EventHandler(this.destinationTextBox_TextChanged);
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
			this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.tableLayoutPanel1);
			this.panelControl1.Controls.Add(this.lineUserControl1);
			this.panelControl1.Controls.Add(this.label2);
			this.panelControl1.Controls.Add(this.label1);
			this.panelControl1.Controls.Add(this.destinationTextBox);
			this.panelControl1.Controls.Add(this.sourceFolderTextBox);
			this.panelControl1.Controls.Add(this.includeSubFoldersCheckBox);
			this.panelControl1.Controls.Add(this.buttonBrowse);
			this.panelControl1.Name = "panelControl1";
			// 
			// lineUserControl1
			// 
			resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
			this.lineUserControl1.Name = "lineUserControl1";
			// 
			// formBottomPanel1
			// 
			resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
			this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
			this.formBottomPanel1.Name = "formBottomPanel1";
			// 
			// DynamicFolderEditForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("DynamicFolderEditForm.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("DynamicFolderEditForm.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("DynamicFolderEditForm.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.formBottomPanel1);
			this.Controls.Add(this.panelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DynamicFolderEditForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DynamicFolderEditForm_FormClosing);
			this.Load += new System.EventHandler(this.DynamicFolderEditForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.sourceFolderTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.includeSubFoldersCheckBox.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.includesListBox)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.excludesListBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.destinationTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
