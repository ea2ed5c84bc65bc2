/*
 * A modal dialog gathers an export destination folder, a branch name and a description, and
 * returns them as a ContentExportInformation through GetExportInformation. Every edit, browse or
 * default-folder click calls PerformUpdateUI, and DoUpdateUI works out again whether OK may be
 * pressed. The folder box is read-only, so its text changes only through the Load restore, the
 * browse dialog or the default button. The folder is read from persisted settings on Load and
 * written back on FormClosing, whichever button closed the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.ContentImportExport;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.AppHost;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Project.Import {
    public class ExportContentForm : DevExpressXtraFormBase {
        #region Constructors

        public ExportContentForm() {
            this.InitializeComponent();
            return;
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Builds the result from the trimmed text of the three editors, which are the same trimmed
        /// values DoUpdateUI checks, so surrounding spaces never reach the caller; the description
        /// may be empty.
        /// </summary>
        public ContentExportInformation GetExportInformation() {
            return new ContentExportInformation() {
                Description =
                this.descriptionMemoEdit.Text.Trim(),
                DestinationFolderPath = this.folderPathTextEdit.Text.Trim(),
                Name = this.nameTextEdit.Text.Trim()
            };
        }

        public override void DoUpdateUI(UpdateUIInformation information) {
            base.DoUpdateUI(information);
            // Skips the enable check in the designer, while the application is exiting, or when
            // UuiController declines this update.
            if (DesignMode == false &&
                (MainHost.Current.IsExiting == false) &&
                (UuiController.ShouldProcess(information) == true)) {
                // All three conditions must hold, and the && order means a whitespace-only path
                // such as "   " trims to "" and disables OK without touching the file system; a
                // path to a folder that has since been deleted also disables it.
                this.buttonOK.Enabled =
                    (!(string.IsNullOrEmpty(this.folderPathTextEdit.Text.Trim())))
                    && ZlpIOHelper.DirectoryExists(this.folderPathTextEdit.Text.Trim())
                    && (!(string.IsNullOrEmpty(this.nameTextEdit.Text.Trim())));
            }
        }

        private void folderPathTextEdit_EditValueChanged(object sender, EventArgs e) {
            this.PerformUpdateUI(null);
            return;
        }

        private void buttonBrowseFolder_Click(object sender, EventArgs e) {
            // The browser opens at the current path, and with ShowNewFolderButton off only folders
            // that already exist can be picked.
            FolderBrowserDialog dialog = new FolderBrowserDialog() {
                SelectedPath = this.folderPathTextEdit.Text.Trim(), ShowNewFolderButton = false, Description = Resources.ExportContentForm_buttonBrowseFolder_Click_Select_a_folder_to_store_the_branch_
            };
            // If the browser is cancelled, the current path is left unchanged.
            if (dialog.ShowDialog(this) == DialogResult.OK) {
                this.folderPathTextEdit.Text = dialog.SelectedPath;
                this.PerformUpdateUI(null);
            }
            dialog.Dispose();
        }

        private void nameTextEdit_EditValueChanged(object sender, EventArgs e) {
            this.PerformUpdateUI(null);
            return;
        }

        private void descriptionMemoEdit_EditValueChanged(object sender, EventArgs e) {
            this.PerformUpdateUI(null);
            return;
        }

        private void ExportContentForm_Load(object sender, EventArgs e) {
            this.CenterToParent();
            // The as cast turns any stored value that is not a string into null.
            this.folderPathTextEdit.Text = PersistanceHelper.RestoreValue("ExportContentFolderPath") as string;
            this.PerformUpdateUI(null);
            return;
        }

        private void ExportContentForm_FormClosing(object sender, FormClosingEventArgs e) {
            // This runs on every close, including Cancel and the title-bar close, so the path is
            // saved even when nothing is exported.
            PersistanceHelper.SaveValue("ExportContentFolderPath", this.folderPathTextEdit.Text.Trim());
            return;
        }

        private void buttonStandard_Click(object sender, EventArgs e) {
            // Fills in the application's global branches folder; DoUpdateUI still checks that the
            // folder exists.
            this.folderPathTextEdit.Text = MainHost.Current.FolderStorageManager.GlobalBranchesFolder.FullName;
            this.PerformUpdateUI(null);
            return;
        }
        
        #endregion
        
        #region Instance Fields

        /// <summary>
        /// Holds designer components and is disposed with the form in Dispose.
        /// </summary>
        private IContainer components;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            return;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportContentForm));
            this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.descriptionMemoEdit = new SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit();
            this.nameTextEdit = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.buttonStandard = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonBrowseFolder = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.folderPathTextEdit = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
            this.labelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderPathTextEdit.Properties)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // panelControl1
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.descriptionMemoEdit);
            this.panelControl1.Controls.Add(this.nameTextEdit);
            this.panelControl1.Controls.Add(this.buttonStandard);
            this.panelControl1.Controls.Add(this.buttonBrowseFolder);
            this.panelControl1.Controls.Add(this.folderPathTextEdit);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // descriptionMemoEdit
            resources.ApplyResources(this.descriptionMemoEdit, "descriptionMemoEdit");
            this.descriptionMemoEdit.Name = "descriptionMemoEdit";
            this.descriptionMemoEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("descriptionMemoEdit.Properties.Appearance.Font")));
            this.descriptionMemoEdit.Properties.Appearance.Options.UseFont = true;
            this.descriptionMemoEdit.EditValueChanged += new System.EventHandler(this.descriptionMemoEdit_EditValueChanged);
            // nameTextEdit
            resources.ApplyResources(this.nameTextEdit, "nameTextEdit");
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextEdit.Properties.Appearance.Font")));
            this.nameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.nameTextEdit.EditValueChanged += new System.EventHandler(this.nameTextEdit_EditValueChanged);
            // buttonStandard
            resources.ApplyResources(this.buttonStandard, "buttonStandard");
            this.buttonStandard.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonStandard.Appearance.Font")));
            this.buttonStandard.Appearance.Options.UseFont = true;
            this.buttonStandard.Name = "buttonStandard";
            this.buttonStandard.Click += new System.EventHandler(this.buttonStandard_Click);
            // buttonBrowseFolder
            resources.ApplyResources(this.buttonBrowseFolder, "buttonBrowseFolder");
            this.buttonBrowseFolder.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseFolder.Appearance.Font")));
            this.buttonBrowseFolder.Appearance.Options.UseFont = true;
            this.buttonBrowseFolder.Name = "buttonBrowseFolder";
            this.buttonBrowseFolder.Click += new System.EventHandler(this.buttonBrowseFolder_Click);
            // folderPathTextEdit
            resources.ApplyResources(this.folderPathTextEdit, "folderPathTextEdit");
            this.folderPathTextEdit.Name = "folderPathTextEdit";
            this.folderPathTextEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("folderPathTextEdit.Properties.Appearance.Font")));
            this.folderPathTextEdit.Properties.Appearance.Options.UseFont = true;
            this.folderPathTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.folderPathTextEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.folderPathTextEdit.Properties.ReadOnly = true;
            this.folderPathTextEdit.TabStop = false;
            this.folderPathTextEdit.EditValueChanged += new System.EventHandler(this.folderPathTextEdit_EditValueChanged);
            // labelControl3
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // labelControl2
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // labelControl1
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // buttonCancel
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // buttonOK
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // formBottomPanel1
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // ExportContentForm
            this.AcceptButton = this.buttonOK;
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ExportContentForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportContentForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportContentForm_FormClosing);
            this.Load += new System.EventHandler(this.ExportContentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderPathTextEdit.Properties)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomMemoEdit.MyMemoEdit descriptionMemoEdit;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit nameTextEdit;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonBrowseFolder;
        private SolsaRel.Skinning.CustomTextEdit.MyTextEdit folderPathTextEdit;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomButton.MySimpleButton buttonStandard;
        #endregion
    }
}
