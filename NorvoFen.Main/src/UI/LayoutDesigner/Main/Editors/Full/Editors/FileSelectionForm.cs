/*
 * Dialog for choosing a file in a layout's stock files folder. The caller calls Initialize with
 * the layout and the current relative FileUrl. On load the form shows the file name parsed from
 * FileUrl. Browse records an outside file to import. OK copies that file into the stock folder and
 * sets FileUrl to the copy's relative path. No File clears FileUrl and closes with OK. DoUpdateUI
 * enables the buttons from whether the resolved file exists and whether a file was browsed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NorvoFen.Main.UI.BuildPublish.StatusIndicator;
using SolsaRel.General.Base;
using SolsaRel.Skinning.GridControl;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Stocks;
using ZetaLongPaths;
using Zeta.EnterpriseLibrary.Common.IO;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
	{
	public class FileSelectionForm : DevExpressXtraFormBase
		{
		public FileSelectionForm()
			{
			this.InitializeComponent();
			}

		private Layout _layout;
		/// <summary>
		/// Full path picked through Browse; while null, the dialog refers to the file named by
		/// FileUrl.
		/// </summary>
		private string _importFilePath;

		private System.ComponentModel.IContainer components;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNoFile;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOpenExternally;
		private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonBrowse;
		private SolsaRel.Skinning.CustomTextEdit.MyTextEdit fileNameTextEdit;
		private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

		/// <summary>
		/// Must run before the form loads, because Load and SelectedFileFilePath read _layout and
		/// FileUrl.
		/// </summary>
		public void Initialize(Layout layout, string fileUrl)
			{
			this._layout = layout;
			this.FileUrl = fileUrl;
			}

		public string FileUrl { get; private set; }

		/// <summary>
		/// A browsed path wins; otherwise the file name parsed from FileUrl is joined to the
		/// layout's stock files folder; null when neither is set.
		/// </summary>
		private ZlpFileInfo SelectedFileFilePath
			{
			get
				{
				if (this._importFilePath == null)
					{
					if (this.FileUrl == null)
						{
						return null;
						}

					return new ZlpFileInfo(PathHelper.Combine(this._layout.StockFilesFolderPath.FullName, LayoutStockFile.ParseFileNameFromRelativeFilePath(this.FileUrl)));
					}
				else
					{
					return new ZlpFileInfo(this._importFilePath);
					}
				}
			}

		public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
			{
			if (this.UuiController.ShouldProcess(information))
				{
				base.DoUpdateUI(information);

				ZlpFileInfo fi = this.SelectedFileFilePath;
				this.buttonOK.Enabled = this.buttonOpenExternally.Enabled = fi != null && fi.Exists;

				// OK also needs a newly browsed file. Reopening with only an existing FileUrl
				// leaves OK disabled, though Open Externally may be enabled.
				this.buttonOK.Enabled &= this._importFilePath != null;
				}
			}

		protected override void FillItemToControls()
			{
			base.FillItemToControls();

			if (String.IsNullOrEmpty(this.FileUrl))
				{
				this.fileNameTextEdit.Text = null;
				}
			else
				{
				string fileName = LayoutStockFile.ParseFileNameFromRelativeFilePath(this.FileUrl);
				this.fileNameTextEdit.Text = fileName;
				}
			}

		protected override void FillControlsToItem()
			{
			base.FillControlsToItem();

			// Without a browsed file, FileUrl stays as it was.
			if (this._importFilePath != null)
				{
				// The target name comes from the text box, which Browse filled with the source
				// file's name. It is reduced to name and extension and passed through
				// MakeValidFileName before being joined to the stock folder.
				string saveToFilePath = PathHelper.Combine(this._layout.StockFilesFolderPath.FullName, ProducerStringHelper.MakeValidFileName(PathHelper.GetNameWithExtension(this.fileNameTextEdit.Text), new char[] { '-' }, true));
				Zeta.EnterpriseLibrary.Common.IO.SafeFileOperations.SafeCopyFile(this._importFilePath, saveToFilePath, true);

				LayoutStockFile stockStyleSheet = new LayoutStockFile(new ZlpFileInfo(saveToFilePath));
				this.FileUrl = stockStyleSheet.RelativeFilePath;
				}
			}

		private void FileSelectionForm_Load(object sender, EventArgs e)
			{
			this.CenterToParent();

			this.InitiallyFillLists();
			this.FillItemToControls();

			// Called after the controls are filled so the buttons start in the right state.
			this.PerformUpdateUI(null);
			}

		private void FileSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
			{
			}

		private void buttonOK_Click(object sender, EventArgs e)
			{
			// buttonOK carries DialogResult OK, so the form closes after this copy step runs.
			this.FillControlsToItem();
			}

		private void buttonNoFile_Click(object sender, EventArgs e)
			{
			// buttonNoFile has no designer DialogResult, so the form is closed here; a null
			// FileUrl tells the caller the reference was removed.
			this.FileUrl = null;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}

		private void buttonOpenExternally_Click(object sender, EventArgs e)
			{
			// DoUpdateUI enables this button only when SelectedFileFilePath exists.
			this.Host.ShellExecute(this.SelectedFileFilePath.FullName);
			}

		private void buttonBrowse_Click(object sender, EventArgs e)
			{
			using (OpenFileDialog fd = new OpenFileDialog())
				{
				ProducerLogoEditor.InitOpenFileDialog(fd, true);
				if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
					// Stores the path and records its folder in ProducerLogoEditor's last import
					// folder. It shows the file name and refreshes the buttons so OK can become
					// enabled.
					this._importFilePath = fd.FileName;

					ProducerLogoEditor.LastImportSourceFolderPath = new ZlpFileInfo(fd.FileName).Directory;
					this.fileNameTextEdit.Text = ZlpPathHelper.GetFileNameFromFilePath(fd.FileName);

					this.PerformUpdateUI(null);
					}
				}
			}

		protected override void Dispose(bool disposing)
			{
			if (disposing && this.components != null)
				{
				this.components.Dispose();
				}
			base.Dispose(disposing);
			}

		/// <summary>
		/// The file name box is read-only; its text changes only in FillItemToControls and Browse.
		/// </summary>
		private void InitializeComponent()
			{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FileSelectionForm));
			this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonNoFile = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonOpenExternally = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			this.buttonBrowse = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.fileNameTextEdit = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
			this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			((ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			((ISupportInitialize)this.fileNameTextEdit.Properties).BeginInit();
			this.formBottomPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Appearance.Font = (Font)resources.GetObject("buttonOK.Appearance.Font");
			this.buttonOK.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonOK.Appearance.GradientMode");
			this.buttonOK.Appearance.Image = (Image)resources.GetObject("buttonOK.Appearance.Image");
			this.buttonOK.Appearance.Options.UseFont = true;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.WantDrawFocusRectangle = true;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Appearance.Font = (Font)resources.GetObject("buttonCancel.Appearance.Font");
			this.buttonCancel.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonCancel.Appearance.GradientMode");
			this.buttonCancel.Appearance.Image = (Image)resources.GetObject("buttonCancel.Appearance.Image");
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonNoFile
			// 
			resources.ApplyResources(this.buttonNoFile, "buttonNoFile");
			this.buttonNoFile.Appearance.Font = (Font)resources.GetObject("buttonNoFile.Appearance.Font");
			this.buttonNoFile.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonNoFile.Appearance.GradientMode");
			this.buttonNoFile.Appearance.Image = (Image)resources.GetObject("buttonNoFile.Appearance.Image");
			this.buttonNoFile.Appearance.Options.UseFont = true;
			this.buttonNoFile.Name = "buttonNoFile";
			this.buttonNoFile.WantDrawFocusRectangle = true;
			this.buttonNoFile.Click += new EventHandler(this.buttonNoFile_Click);
			// 
			// buttonOpenExternally
			// 
			resources.ApplyResources(this.buttonOpenExternally, "buttonOpenExternally");
			this.buttonOpenExternally.Appearance.Font = (Font)resources.GetObject("buttonOpenExternally.Appearance.Font");
			this.buttonOpenExternally.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonOpenExternally.Appearance.GradientMode");
			this.buttonOpenExternally.Appearance.Image = (Image)resources.GetObject("buttonOpenExternally.Appearance.Image");
			this.buttonOpenExternally.Appearance.Options.UseFont = true;
			this.buttonOpenExternally.Image = (Image)resources.GetObject("buttonOpenExternally.Image");
			this.buttonOpenExternally.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			this.buttonOpenExternally.Name = "buttonOpenExternally";
			this.buttonOpenExternally.WantDrawFocusRectangle = true;
			this.buttonOpenExternally.Click += new EventHandler(this.buttonOpenExternally_Click);
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Appearance.BackColor = (Color)resources.GetObject("panelControl1.Appearance.BackColor");
			this.panelControl1.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("panelControl1.Appearance.GradientMode");
			this.panelControl1.Appearance.Image = (Image)resources.GetObject("panelControl1.Appearance.Image");
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.buttonBrowse);
			this.panelControl1.Controls.Add(this.fileNameTextEdit);
			this.panelControl1.Name = "panelControl1";
			// 
			// buttonBrowse
			// 
			resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
			this.buttonBrowse.Appearance.Font = (Font)resources.GetObject("buttonBrowse.Appearance.Font");
			this.buttonBrowse.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonBrowse.Appearance.GradientMode");
			this.buttonBrowse.Appearance.Image = (Image)resources.GetObject("buttonBrowse.Appearance.Image");
			this.buttonBrowse.Appearance.Options.UseFont = true;
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.WantDrawFocusRectangle = true;
			this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
			// 
			// fileNameTextEdit
			// 
			resources.ApplyResources(this.fileNameTextEdit, "fileNameTextEdit");
			this.fileNameTextEdit.Bold = false;
			this.fileNameTextEdit.Name = "fileNameTextEdit";
			this.fileNameTextEdit.Properties.AccessibleDescription = resources.GetString("fileNameTextEdit.Properties.AccessibleDescription");
			this.fileNameTextEdit.Properties.AccessibleName = resources.GetString("fileNameTextEdit.Properties.AccessibleName");
			this.fileNameTextEdit.Properties.Appearance.Font = (Font)resources.GetObject("fileNameTextEdit.Properties.Appearance.Font");
			this.fileNameTextEdit.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("fileNameTextEdit.Properties.Appearance.GradientMode");
			this.fileNameTextEdit.Properties.Appearance.Image = (Image)resources.GetObject("fileNameTextEdit.Properties.Appearance.Image");
			this.fileNameTextEdit.Properties.Appearance.Options.UseFont = true;
			this.fileNameTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.fileNameTextEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
			this.fileNameTextEdit.Properties.AutoHeight = (bool)resources.GetObject("fileNameTextEdit.Properties.AutoHeight");
			this.fileNameTextEdit.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("fileNameTextEdit.Properties.Mask.AutoComplete");
			this.fileNameTextEdit.Properties.Mask.BeepOnError = (bool)resources.GetObject("fileNameTextEdit.Properties.Mask.BeepOnError");
			this.fileNameTextEdit.Properties.Mask.EditMask = resources.GetString("fileNameTextEdit.Properties.Mask.EditMask");
			this.fileNameTextEdit.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("fileNameTextEdit.Properties.Mask.IgnoreMaskBlank");
			this.fileNameTextEdit.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("fileNameTextEdit.Properties.Mask.MaskType");
			this.fileNameTextEdit.Properties.Mask.PlaceHolder = (char)resources.GetObject("fileNameTextEdit.Properties.Mask.PlaceHolder");
			this.fileNameTextEdit.Properties.Mask.SaveLiteral = (bool)resources.GetObject("fileNameTextEdit.Properties.Mask.SaveLiteral");
			this.fileNameTextEdit.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("fileNameTextEdit.Properties.Mask.ShowPlaceHolders");
			this.fileNameTextEdit.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("fileNameTextEdit.Properties.Mask.UseMaskAsDisplayFormat");
			this.fileNameTextEdit.Properties.NullValuePrompt = resources.GetString("fileNameTextEdit.Properties.NullValuePrompt");
			this.fileNameTextEdit.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("fileNameTextEdit.Properties.NullValuePromptShowForEmptyValue");
			this.fileNameTextEdit.Properties.ReadOnly = true;
			// 
			// formBottomPanel1
			// 
			resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
			this.formBottomPanel1.Controls.Add(this.buttonOpenExternally);
			this.formBottomPanel1.Controls.Add(this.buttonNoFile);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.MaximumSize = new Size(16384, 46);
			this.formBottomPanel1.MinimumSize = new Size(0, 46);
			this.formBottomPanel1.Name = "formBottomPanel1";
			// 
			// FileSelectionForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = (Font)resources.GetObject("FileSelectionForm.Appearance.Font");
			this.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("FileSelectionForm.Appearance.GradientMode");
			this.Appearance.Image = (Image)resources.GetObject("FileSelectionForm.Appearance.Image");
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formBottomPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileSelectionForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new FormClosingEventHandler(this.FileSelectionForm_FormClosing);
			this.Load += new EventHandler(this.FileSelectionForm_Load);
			((ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			((ISupportInitialize)this.fileNameTextEdit.Properties).EndInit();
			this.formBottomPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			}
		}
	}
