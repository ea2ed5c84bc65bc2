/*
 * Wizard page that asks for the source folder of a web project to import. The path is restored
 * from the current user's settings when the wizard fills the controls and saved back, then
 * flushed, when it reads them, both times under one fixed key. CanNext accepts only a path that
 * WebProjectHelper treats as a valid web project, and FillInfos hands the trimmed path to the
 * import worker information. The text box is read-only, so the browse button is the user's way to
 * change the path.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using EltaTor.Tools.Storage;
using ZetaLongPaths;

namespace NorvoFen.Main.Project.Import
{
    public class ImportWebProjectWelcomeWizardPageContentControl : DevExpressXtraUserControlBase
    {
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonBrowseWebProject;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit webProjectPathTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private System.ComponentModel.IContainer components = null;

        public ImportWebProjectWelcomeWizardPageContentControl()
        {
            this.InitializeComponent();
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            WebProject p = MainHost.Instance.Project;
            WebUser u = p.SettingsGeneral.CurrentUser;
            // The current text is the default when nothing is stored, and the as cast yields null
            // if the stored value is not a string.
            this.webProjectPathTextBox.Text = PersistanceHelper.RestoreValue(u, "webProjectPathTextBox.Text", this.webProjectPathTextBox.Text) as string;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            WebProject p = MainHost.Instance.Project;
            WebUser u = p.SettingsGeneral.CurrentUser;
            // This must use the same key string as FillItemToControls, or the saved value would
            // never be found on restore.
            PersistanceHelper.SaveValue(u, "webProjectPathTextBox.Text", this.webProjectPathTextBox.Text);
            u.Flush();
        }

        public bool CanNext()
        {
            // Whether Next is allowed is decided by WebProjectHelper alone, from the path text as
            // it currently stands.
            return new WebProjectHelper().IsValidWebPath(new ZlpFileOrDirectoryInfo(this.webProjectPathTextBox.Text));
        }

        internal void FillInfos(ImportWebProjectSkinnedWizardForm.ImportWorkerInformation ei)
        {
            ei.WebProjectSourcePath = this.webProjectPathTextBox.Text.Trim();
        }

        private void buttonBrowseWebProject_Click(object sender, EventArgs e)
        {
            // The browse dialog starts in the application's projects folder, taken from the global
            // folder environment.
            var fw = ((IGlobalFolderEnvironment)NorvoFen.Main.AppHost.MainHost.Instance).FolderStorageManager.ProjectsFolder.FullName;
            var fbd = new SelectWebProjectHelper(this.FindForm(), fw);
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                this.webProjectPathTextBox.Text = fbd.FolderPath.FullName;
                this.PerformUpdateUI(null);
            }
        }

        private void webProjectPathTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Each change of the path text triggers a UI refresh, so state that depends on it can
            // be re-evaluated.
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonBrowseWebProject = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.webProjectPathTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit.MyMemoEdit();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.webProjectPathTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonBrowseWebProject
            // 
            this.buttonBrowseWebProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseWebProject.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonBrowseWebProject.Appearance.Options.UseFont = true;
            this.buttonBrowseWebProject.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonBrowseWebProject.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonBrowseWebProject.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonBrowseWebProject.Location = new System.Drawing.Point(222, 81);
            this.buttonBrowseWebProject.Name = "buttonBrowseWebProject";
            this.buttonBrowseWebProject.Size = new System.Drawing.Size(113, 26);
            this.buttonBrowseWebProject.TabIndex = 8;
            this.buttonBrowseWebProject.Text = "DURCHSUCHEN";
            this.buttonBrowseWebProject.WantDrawFocusRectangle = true;
            this.buttonBrowseWebProject.Click += new System.EventHandler(this.buttonBrowseWebProject_Click);
            // 
            // webProjectPathTextBox
            // 
            this.webProjectPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webProjectPathTextBox.CueText = null;
            this.webProjectPathTextBox.Location = new System.Drawing.Point(0, 22);
            this.webProjectPathTextBox.Name = "webProjectPathTextBox";
            this.webProjectPathTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.webProjectPathTextBox.Properties.Appearance.Options.UseFont = true;
            this.webProjectPathTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.webProjectPathTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.webProjectPathTextBox.Properties.NullValuePrompt = null;
            this.webProjectPathTextBox.Properties.ReadOnly = true;
            this.webProjectPathTextBox.Size = new System.Drawing.Size(335, 52);
            this.webProjectPathTextBox.TabIndex = 7;
            this.webProjectPathTextBox.EditValueChanged += new System.EventHandler(this.webProjectPathTextBox_EditValueChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(0, 0);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(42, 19);
            this.myLabelControl1.TabIndex = 6;
            this.myLabelControl1.Text = "Quelle:";
            // 
            // ImportWebProjectWelcomeWizardPageContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonBrowseWebProject);
            this.Controls.Add(this.webProjectPathTextBox);
            this.Controls.Add(this.myLabelControl1);
            this.Name = "ImportWebProjectWelcomeWizardPageContentControl";
            this.Size = new System.Drawing.Size(335, 128);
            ((System.ComponentModel.ISupportInitialize)(this.webProjectPathTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
