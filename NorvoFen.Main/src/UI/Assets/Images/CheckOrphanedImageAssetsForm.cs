/*
 * Finds image assets of the project's current version that are neither marked as not deletable nor
 * referenced, and lets the user inspect and delete them. Once the form is shown, a scan runs
 * through a background worker that reports each orphaned asset to a handler, which adds a list row
 * holding the asset in its Tag. Every command later reads the assets back from those Tags, and
 * selection changes drive the button states and the preview pane. The window layout, the splitter
 * position and the preview flag are restored on load and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.Collections;
using NorvoFen.RuntimeBase.Code.Diagnostics;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.RuntimeBase.Code.SourceRepositories;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Project;
using NorvoFen.RuntimeGui.AdvancedUI;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI;
using NorvoFen.RuntimeGui.UI.Progress;
using NorvoFen.RuntimeMain.Code;
using NorvoFen.RuntimeMain.Code.GuiDispatch;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.Assets.Images
{
	public class CheckOrphanedImageAssetsForm : FormBase
	{
		#region designer
		private IContainer components;
		private ExtendedListViewControl imageListView;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private Button buttonOpen;
		private Button buttonDelete;
		private Button buttonSelectAll;
		private Button buttonRescan;
		private Button buttonOK;
		private Button buttonHelp;
		private ImageList imageListViewImageList;
		private ImagePreviewUserControl previewControl;
		private CheckBox showPreviewCheckBox;
		private SplitContainerFix previewSplitContainer;
		private PictureBox pictureBox1;
		private SupportOptionsUserControl supportOptionsControl;
		private GroupBox groupBox1;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. OK is both the accept button and the cancel button and returns
		/// DialogResult.Cancel, so the dialog never reports OK.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CheckOrphanedImageAssetsForm));
			previewSplitContainer = new SplitContainerFix();
			imageListView = new ExtendedListViewControl();
			columnHeader1 = new ColumnHeader();
			columnHeader2 = new ColumnHeader();
			columnHeader3 = new ColumnHeader();
			columnHeader4 = new ColumnHeader();
			imageListViewImageList = new ImageList(components);
			pictureBox1 = new PictureBox();
			buttonRescan = new Button();
			buttonSelectAll = new Button();
			buttonDelete = new Button();
			buttonOpen = new Button();
			previewControl = new ImagePreviewUserControl();
			showPreviewCheckBox = new CheckBox();
			buttonOK = new Button();
			buttonHelp = new Button();
			supportOptionsControl = new SupportOptionsUserControl();
			groupBox1 = new GroupBox();
			previewSplitContainer.Panel1.SuspendLayout();
			previewSplitContainer.Panel2.SuspendLayout();
			previewSplitContainer.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// previewSplitContainer
			// 
			previewSplitContainer.AccessibleDescription = null;
			previewSplitContainer.AccessibleName = null;
			resources.ApplyResources(previewSplitContainer, "previewSplitContainer");
			previewSplitContainer.BackgroundImage = null;
			previewSplitContainer.FixedPanel = FixedPanel.Panel2;
			previewSplitContainer.Font = null;
			previewSplitContainer.Name = "previewSplitContainer";
			// 
			// previewSplitContainer.Panel1
			// 
			previewSplitContainer.Panel1.AccessibleDescription = null;
			previewSplitContainer.Panel1.AccessibleName = null;
			resources.ApplyResources(previewSplitContainer.Panel1, "previewSplitContainer.Panel1");
			previewSplitContainer.Panel1.BackgroundImage = null;
			previewSplitContainer.Panel1.Controls.Add(imageListView);
			previewSplitContainer.Panel1.Controls.Add(pictureBox1);
			previewSplitContainer.Panel1.Controls.Add(buttonRescan);
			previewSplitContainer.Panel1.Controls.Add(buttonSelectAll);
			previewSplitContainer.Panel1.Controls.Add(buttonDelete);
			previewSplitContainer.Panel1.Controls.Add(buttonOpen);
			previewSplitContainer.Panel1.Font = null;
			// 
			// previewSplitContainer.Panel2
			// 
			previewSplitContainer.Panel2.AccessibleDescription = null;
			previewSplitContainer.Panel2.AccessibleName = null;
			resources.ApplyResources(previewSplitContainer.Panel2, "previewSplitContainer.Panel2");
			previewSplitContainer.Panel2.BackgroundImage = null;
			previewSplitContainer.Panel2.Controls.Add(previewControl);
			previewSplitContainer.Panel2.Controls.Add(showPreviewCheckBox);
			previewSplitContainer.Panel2.Font = null;
			// 
			// imageListView
			// 
			imageListView.AccessibleDescription = null;
			imageListView.AccessibleName = null;
			resources.ApplyResources(imageListView, "imageListView");
			imageListView.AutoCheckSelected = true;
			imageListView.BackgroundImage = null;
			imageListView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4 });
			imageListView.Font = null;
			imageListView.FullRowSelect = true;
			imageListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			imageListView.HideSelection = false;
			imageListView.Name = "imageListView";
			imageListView.ShowItemToolTips = true;
			imageListView.SmallImageList = imageListViewImageList;
			imageListView.UseCompatibleStateImageBehavior = false;
			imageListView.UseTriStateCheckBoxes = false;
			imageListView.View = View.Details;
			imageListView.SelectedIndexChanged += new EventHandler(imageListView_SelectedIndexChanged);
			imageListView.DoubleClick += new EventHandler(imageListView_DoubleClick);
			imageListView.SizeChanged += new EventHandler(imageListView_SizeChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(columnHeader4, "columnHeader4");
			// 
			// imageListViewImageList
			// 
			imageListViewImageList.ImageStream = (ImageListStreamer)resources.GetObject("imageListViewImageList.ImageStream");
			imageListViewImageList.TransparentColor = Color.Transparent;
			imageListViewImageList.Images.SetKeyName(0, "image");
			imageListViewImageList.Images.SetKeyName(1, "image_notfound");
			// 
			// pictureBox1
			// 
			pictureBox1.AccessibleDescription = null;
			pictureBox1.AccessibleName = null;
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.BackgroundImage = null;
			pictureBox1.Font = null;
			pictureBox1.ImageLocation = null;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			// 
			// buttonRescan
			// 
			buttonRescan.AccessibleDescription = null;
			buttonRescan.AccessibleName = null;
			resources.ApplyResources(buttonRescan, "buttonRescan");
			buttonRescan.BackgroundImage = null;
			buttonRescan.Font = null;
			buttonRescan.Name = "buttonRescan";
			buttonRescan.UseVisualStyleBackColor = true;
			buttonRescan.Click += new EventHandler(buttonRescan_Click);
			// 
			// buttonSelectAll
			// 
			buttonSelectAll.AccessibleDescription = null;
			buttonSelectAll.AccessibleName = null;
			resources.ApplyResources(buttonSelectAll, "buttonSelectAll");
			buttonSelectAll.BackgroundImage = null;
			buttonSelectAll.Font = null;
			buttonSelectAll.Name = "buttonSelectAll";
			buttonSelectAll.UseVisualStyleBackColor = true;
			buttonSelectAll.Click += new EventHandler(buttonSelectAll_Click);
			// 
			// buttonDelete
			// 
			buttonDelete.AccessibleDescription = null;
			buttonDelete.AccessibleName = null;
			resources.ApplyResources(buttonDelete, "buttonDelete");
			buttonDelete.BackgroundImage = null;
			buttonDelete.Font = null;
			buttonDelete.Name = "buttonDelete";
			buttonDelete.UseVisualStyleBackColor = true;
			buttonDelete.Click += new EventHandler(buttonDelete_Click);
			// 
			// buttonOpen
			// 
			buttonOpen.AccessibleDescription = null;
			buttonOpen.AccessibleName = null;
			resources.ApplyResources(buttonOpen, "buttonOpen");
			buttonOpen.BackgroundImage = null;
			buttonOpen.Font = null;
			buttonOpen.Name = "buttonOpen";
			buttonOpen.UseVisualStyleBackColor = true;
			buttonOpen.Click += new EventHandler(buttonOpen_Click);
			// 
			// previewControl
			// 
			previewControl.AccessibleDescription = null;
			previewControl.AccessibleName = null;
			resources.ApplyResources(previewControl, "previewControl");
			previewControl.BackgroundImage = null;
			previewControl.Font = null;
			previewControl.Image = null;
			previewControl.Name = "previewControl";
			// 
			// showPreviewCheckBox
			// 
			showPreviewCheckBox.AccessibleDescription = null;
			showPreviewCheckBox.AccessibleName = null;
			resources.ApplyResources(showPreviewCheckBox, "showPreviewCheckBox");
			showPreviewCheckBox.BackgroundImage = null;
			showPreviewCheckBox.Checked = true;
			showPreviewCheckBox.CheckState = CheckState.Checked;
			showPreviewCheckBox.Font = null;
			showPreviewCheckBox.Name = "showPreviewCheckBox";
			showPreviewCheckBox.TabStop = false;
			showPreviewCheckBox.UseVisualStyleBackColor = true;
			showPreviewCheckBox.CheckedChanged += new EventHandler(showPreviewCheckBox_CheckedChanged);
			// 
			// buttonOK
			// 
			buttonOK.AccessibleDescription = null;
			buttonOK.AccessibleName = null;
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.BackgroundImage = null;
			buttonOK.DialogResult = DialogResult.Cancel;
			buttonOK.Font = null;
			buttonOK.Name = "buttonOK";
			buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonHelp
			// 
			buttonHelp.AccessibleDescription = null;
			buttonHelp.AccessibleName = null;
			resources.ApplyResources(buttonHelp, "buttonHelp");
			buttonHelp.BackgroundImage = null;
			buttonHelp.Font = null;
			buttonHelp.Name = "buttonHelp";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += new EventHandler(buttonHelp_Click);
			// 
			// supportOptionsControl
			// 
			supportOptionsControl.AccessibleDescription = null;
			supportOptionsControl.AccessibleName = null;
			resources.ApplyResources(supportOptionsControl, "supportOptionsControl");
			supportOptionsControl.BackgroundImage = null;
			supportOptionsControl.Font = null;
			supportOptionsControl.MaximumSize = new Size(142, 17);
			supportOptionsControl.MinimumSize = new Size(142, 17);
			supportOptionsControl.Name = "supportOptionsControl";
			supportOptionsControl.TabStop = false;
			// 
			// groupBox1
			// 
			groupBox1.AccessibleDescription = null;
			groupBox1.AccessibleName = null;
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.BackgroundImage = null;
			groupBox1.Controls.Add(previewSplitContainer);
			groupBox1.Font = null;
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// CheckOrphanedImageAssetsForm
			// 
			AcceptButton = buttonOK;
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.None;
			BackgroundImage = null;
			CancelButton = buttonOK;
			Controls.Add(groupBox1);
			Controls.Add(supportOptionsControl);
			Controls.Add(buttonOK);
			Controls.Add(buttonHelp);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CheckOrphanedImageAssetsForm";
			ShowInTaskbar = false;
			Load += new EventHandler(CheckOrphanedImageAssetsForm_Load);
			Shown += new EventHandler(CheckOrphanedImageAssetsForm_Shown);
			FormClosing += new FormClosingEventHandler(CheckOrphanedImageAssetsForm_FormClosing);
			previewSplitContainer.Panel1.ResumeLayout(false);
			previewSplitContainer.Panel1.PerformLayout();
			previewSplitContainer.Panel2.ResumeLayout(false);
			previewSplitContainer.Panel2.PerformLayout();
			previewSplitContainer.ResumeLayout(false);
			((ISupportInitialize)pictureBox1).EndInit();
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion

		/// <summary>
		/// Starts as true to match the preview check box, which the designer creates checked; the
		/// load handler then replaces it with the saved setting.
		/// </summary>
		private bool _isPreviewVisible = true;

		#region ctor
		public CheckOrphanedImageAssetsForm()
		{
			InitializeComponent();
		}
		#endregion

		#region methods
		/// <summary>
		/// Select All stays enabled only while some rows are unselected. Open needs exactly one
		/// selected row and Delete needs one or more.
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI();

			bool hasSelection = imageListView.SelectedItems.Count > 0;
			bool isExactOneSelected = imageListView.SelectedItems.Count == 1;

			buttonSelectAll.Enabled = imageListView.Items.Count > 0 && imageListView.Items.Count != imageListView.SelectedItems.Count;
			buttonOpen.Enabled = isExactOneSelected;
			buttonDelete.Enabled = hasSelection;
		}

		/// <summary>
		/// Clears the list first, so a rescan never duplicates rows. The work procedure checks for
		/// cancellation before each asset and sets Cancel so the scan ends early. Only assets that
		/// pass both the not-deletable check and the reference check are reported, with a progress
		/// value of 0, because the asset itself is the payload.
		/// </summary>
		private void ScanAsync()
		{
			imageListView.Items.Clear();
			UpdateUI();
			DoWorkEventHandler backgroundThreadProc = (sender, e) =>
			{
				BackgroundWorkerLongProgress progress = sender as BackgroundWorkerLongProgress;
				IntCollection ids = Host.Current.WebProject.AssetManager.GetAllImageAssetIDs(VersioningVersion.Current);
				if(ids != null)
				{
					foreach(int id in ids)
					{
						if(progress.CancellationPending)
						{
							e.Cancel = true;
							return;
						}
						WebImageAsset q = Host.Current.WebProject.AssetManager.GetImageAssetByID(id, VersioningVersion.Current);
						progress.OwningForm.ProgressText = string.Format(Resources.Str_UIAssets_ImageIsBeingChecked, q.Name);
						if(!q.IsNotDeletable && !Host.Current.WebProject.AssetManager.IsImageAssetBeingReferenced(q, VersioningVersion.Current))
						{
							progress.ReportProgress(0, q);
						}
					}
				}
			};
			// Runs once for each reported asset and turns it into a list row.
			ProgressChangedEventHandler progressChangedProc = (sender, e) =>
			{
				WebImageAsset q = e.UserState as WebImageAsset;
				Add(q);
			};
			using(BackgroundWorkerLongProgressGui dlg = new BackgroundWorkerLongProgressGui(backgroundThreadProc, progressChangedProc, BackgroundWorkerLongProgressGui.CancellationMode.SupportsCancellation))
			{

			}
			// When no asset was added, including on a rescan from the open dialog, the user is
			// told that all images are referenced and the dialog closes with Cancel.
			if(imageListView.Items.Count == 0)
			{
				Host.Current.MessageBoxShow(this, Resources.Str_UIAssets_AllImageFilesAreReferenced, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		/// <summary>
		/// Fills the category, name, file change date and printable size columns. A date of
		/// DateTime.MinValue is shown as blank. The Tag is later cast to WebImageAsset, so rows
		/// depend on callers passing that type.
		/// </summary>
		private void Add(WebAssetWithPhysicalFile item)
		{
			ListViewItem lvi = new ListViewItem(new string[] { item.Category.Name, item.Name, item.FileChangeDate == DateTime.MinValue ? string.Empty : item.FileChangeDate.ToString(), item.PrintableFileSize});
			// An asset whose source file is missing still gets a row, but in red and with the
			// not-found icon.
			if(item.SourceFilePath.Exists)
			{
				lvi.ImageKey = "image";
				lvi.ForeColor = SystemColors.WindowText;
			}
			else
			{
				lvi.ImageKey = "image_notfound";
				lvi.ForeColor = Color.Red;
			}
			lvi.Tag = item;
			imageListView.Items.Add(lvi);
		}

		/// <summary>
		/// Deletes every selected asset before removing the rows, because the rows' Tags are the
		/// only link to the assets.
		/// </summary>
		private void DoDeleteSelectedItems()
		{
			foreach(ListViewItem placement in imageListView.SelectedItems)
			{
				WebImageAsset q = placement.Tag as WebImageAsset;
				q.Delete();
			}
			imageListView.RemoveSelectedItems();
		}

		/// <summary>
		/// Collapses or shows the preview panel according to the flag. An image is displayed only
		/// for a single selected row whose source file exists; in every other case the preview is
		/// hidden. The error state is reset before each new file is shown.
		/// </summary>
		private void UpdatePreview()
		{
			if(_isPreviewVisible)
			{
				previewSplitContainer.Panel2Collapsed = false;
				bool havePreview = false;
				if(imageListView.SelectedItems.Count == 1)
				{
					WebImageAsset item = imageListView.SelectedItems[0].Tag as WebImageAsset;
					if(item != null)
					{
						FileInfo fi = item.SourceFilePath;
						if(fi.Exists)
						{
							previewControl.ResetError();
							previewControl.DisplayFile(fi);
							havePreview = true;
						}
					}
				}
				if(!havePreview)
				{
					previewControl.HideImage();
				}
			}
			else
			{
				previewSplitContainer.Panel2Collapsed = true;
				previewControl.HideImage();
			}
			UpdateUI();
		}
		#endregion

		#region properties

		public bool IsPreviewVisible
		{
			get
			{
				return _isPreviewVisible;
			}
			set
			{
				_isPreviewVisible = value;
			}
		}

		#endregion

		#region events

		#region form
		/// <summary>
		/// Restores the window and splitter state and centres the form on its parent. It loads the
		/// preview flag, using the current value as the default, then sizes the columns and applies
		/// the preview once, because no size or selection event has run yet.
		/// </summary>
		private void CheckOrphanedImageAssetsForm_Load(object sender, EventArgs e)
		{
			// restore window size
			PersistanceHelper.RestoreState(this);
			PersistanceHelper.RestoreState(previewSplitContainer);

			CenterToParent();

			IsPreviewVisible = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("AssetManagementImages.IsImagePreviewVisible", IsPreviewVisible));
			showPreviewCheckBox.Checked = IsPreviewVisible;

			imageListView_SizeChanged(null, null);
			UpdatePreview();

			UpdateUI();
		}

		private void CheckOrphanedImageAssetsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			PersistanceHelper.SaveState(this);
			PersistanceHelper.SaveState(previewSplitContainer);
			PersistanceHelper.SaveValue("AssetManagementImages.IsImagePreviewVisible", IsPreviewVisible);
		}

		/// <summary>
		/// The scan starts only after Load has restored the layout and the preview state.
		/// </summary>
		private void CheckOrphanedImageAssetsForm_Shown(object sender, EventArgs e)
		{
			ScanAsync();
		}
		#endregion

		#region commands
		private void imageListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
			UpdatePreview();
		}

		private void imageListView_SizeChanged(object sender, EventArgs e)
		{
			// Gives the four columns, in order, shares of the list that add up to 1.
			FormHelper.ResizeListViewColumns(imageListView, new double[] { 0.4, 0.30, 0.15, 0.15 });
		}

		/// <summary>
		/// Calls UpdateUI first so that Open's enabled state matches the current selection; the
		/// double click then opens a file only when exactly one row is selected.
		/// </summary>
		private void imageListView_DoubleClick(object sender, EventArgs e)
		{
			UpdateUI();

			if(buttonOpen.Enabled)
			{
				buttonOpen.PerformClick();
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			ExecuteHelp();
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			// Open is enabled only when exactly one row is selected, so index 0 is that row. Its
			// source file is passed to the host's shell execution by its full path.
			ListViewItem placementItem = imageListView.SelectedItems[0];
			WebImageAsset q = placementItem.Tag as WebImageAsset;
			Host.Current.ShellExecute(q.SourceFilePath.FullName);
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if(imageListView.SelectedItems.Count > 0)
			{
				foreach(ListViewItem item in imageListView.SelectedItems)
				{
					WebImageAsset wia = item.Tag as WebImageAsset;
					// Takes and at once releases the lock on each selected asset before the
					// question is asked.
					using(Host.Current.WebProject.LockManager.Lock(wia))
					{
					}
				}
				// The message is singular or plural according to the selection count. No is the
				// default button, so pressing Enter does not delete.
				string p = imageListView.SelectedItems.Count == 1 ? Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedImage : Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedImages;
				if(Host.Current.MessageBoxShow(this, p, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					DoDeleteSelectedItems();
				}
				UpdateUI();
			}
		}

		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			// Selecting the rows raises SelectedIndexChanged, which updates the buttons and the
			// preview.
			foreach(ListViewItem lvi in imageListView.Items)
			{
				lvi.Selected = true;
			}
		}

		private void buttonRescan_Click(object sender, EventArgs e)
		{
			ScanAsync();
		}

		private void showPreviewCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Takes the stored flag from Checked, then applies the preview layout
			// again.
			this.IsPreviewVisible = showPreviewCheckBox.Checked;

			UpdatePreview();
		}
		#endregion

		#endregion
	}
}
