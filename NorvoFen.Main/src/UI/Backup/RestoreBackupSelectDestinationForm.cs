/*
 * Dialog that asks for the name of a new folder to restore a backup into. The constructor fills
 * the text box with a suggested name. Load and each edit then call PerformUpdateUI, whose
 * DoUpdateUI override enables OK only when the trimmed name is non-empty and no directory of that
 * name exists under the host's projects folder. After the dialog closes, the caller reads
 * RestoreMode and RestoreFolderName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;

using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;

using DevExpress.XtraEditors;

using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.Backup
{
    public class RestoreBackupSelectDestinationForm : DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl NewFolderNameLabel;
        private DevExpress.XtraEditors.LabelControl NewWebProjectDescriptionLabel;
        private DevExpress.XtraEditors.TextEdit NewFolderNameTextBox;


        public enum RestoreModes
        {
            Unknown,
            NewWebProject
        }

        /// <summary>
        /// Depends only on DialogResult: OK maps to NewWebProject, and any other result, such as
        /// Cancel, maps to Unknown.
        /// </summary>
        public RestoreModes RestoreMode
        {
            get
            {
                if (DialogResult == DialogResult.OK)
                {
                    return RestoreModes.NewWebProject;
                }
                else
                {
                    return RestoreModes.Unknown;
                }
            }
        }

        /// <summary>
        /// Trimmed, so "  Site " yields "Site". DoUpdateUI trims the same way, so the name it
        /// checks is the one callers receive.
        /// </summary>
        public string RestoreFolderName
        {
            get
            {
                return this.NewFolderNameTextBox.Text.Trim();
            }
        }


        public RestoreBackupSelectDestinationForm(string folderName)
        {
            InitializeComponent();

            this.NewFolderNameTextBox.Text = folderName;

        }

        #region DoUpdateUI() - update the UI controls
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (MainHost.Current.IsExiting) return;

            if (UuiController.ShouldProcess(information))
            {
                this.NewWebProjectDescriptionLabel.Enabled = this.NewFolderNameLabel.Enabled = this.NewFolderNameTextBox.Enabled = true;
                // With a projects folder C:\P and text " A ", this gives C:\P\A. OK stays disabled
                // if that directory already exists or if the trimmed text is empty.
                string folderName = PathHelper.Combine(MainHost.Current.ProjectsFolder.FullName, this.NewFolderNameTextBox.Text.Trim());

                this.buttonOK.Enabled =
                    this.NewFolderNameTextBox.Text.Trim().Length > 0 &&
                    !Directory.Exists(folderName);
            }
        }
        #endregion

        private void restoreBackupSelectDestinationForm_Load(object sender, EventArgs e)
        {
            // Saved state is restored before centering, so CenterToParent decides the final
            // position. The first PerformUpdateUI then sets OK for the preset name.
            PersistanceHelper.RestoreState(this);
            
            this.CenterToParent();

            this.PerformUpdateUI();
        }

        private void restoreBackupSelectDestinationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // State is saved on every close, OK or Cancel, pairing with RestoreState in Load.
            PersistanceHelper.SaveState(this);
        }


        /// <summary>
        /// Wired to the editor's EditValueChanged, so the OK check reruns after each edit.
        /// </summary>
        private void newFolderNameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }


        #region Component Designer generated code
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreBackupSelectDestinationForm));
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.NewFolderNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.NewFolderNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.NewWebProjectDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewFolderNameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.NewFolderNameTextBox);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.NewFolderNameLabel);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Controls.Add(this.NewWebProjectDescriptionLabel);
            this.panelControl1.Name = "panelControl1";
            // 
            // NewFolderNameTextBox
            // 
            resources.ApplyResources(this.NewFolderNameTextBox, "NewFolderNameTextBox");
            this.NewFolderNameTextBox.Name = "NewFolderNameTextBox";
            this.NewFolderNameTextBox.Properties.AccessibleDescription = resources.GetString("NewFolderNameTextBox.Properties.AccessibleDescription");
            this.NewFolderNameTextBox.Properties.AccessibleName = resources.GetString("NewFolderNameTextBox.Properties.AccessibleName");
            this.NewFolderNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("NewFolderNameTextBox.Properties.AutoHeight")));
            this.NewFolderNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("NewFolderNameTextBox.Properties.Mask.AutoComplete")));
            this.NewFolderNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("NewFolderNameTextBox.Properties.Mask.BeepOnError")));
            this.NewFolderNameTextBox.Properties.Mask.EditMask = resources.GetString("NewFolderNameTextBox.Properties.Mask.EditMask");
            this.NewFolderNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("NewFolderNameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.NewFolderNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("NewFolderNameTextBox.Properties.Mask.MaskType")));
            this.NewFolderNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("NewFolderNameTextBox.Properties.Mask.PlaceHolder")));
            this.NewFolderNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("NewFolderNameTextBox.Properties.Mask.SaveLiteral")));
            this.NewFolderNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("NewFolderNameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.NewFolderNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("NewFolderNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.NewFolderNameTextBox.Properties.NullValuePrompt = resources.GetString("NewFolderNameTextBox.Properties.NullValuePrompt");
            this.NewFolderNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("NewFolderNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.NewFolderNameTextBox.EditValueChanged += new System.EventHandler(this.newFolderNameTextBox_TextChanged);
            // 
            // NewFolderNameLabel
            // 
            resources.ApplyResources(this.NewFolderNameLabel, "NewFolderNameLabel");
            this.NewFolderNameLabel.Name = "NewFolderNameLabel";
            // 
            // NewWebProjectDescriptionLabel
            // 
            resources.ApplyResources(this.NewWebProjectDescriptionLabel, "NewWebProjectDescriptionLabel");
            this.NewWebProjectDescriptionLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("NewWebProjectDescriptionLabel.Appearance.DisabledImage")));
            this.NewWebProjectDescriptionLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("NewWebProjectDescriptionLabel.Appearance.ForeColor")));
            this.NewWebProjectDescriptionLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("NewWebProjectDescriptionLabel.Appearance.GradientMode")));
            this.NewWebProjectDescriptionLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("NewWebProjectDescriptionLabel.Appearance.HoverImage")));
            this.NewWebProjectDescriptionLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("NewWebProjectDescriptionLabel.Appearance.Image")));
            this.NewWebProjectDescriptionLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("NewWebProjectDescriptionLabel.Appearance.PressedImage")));
            this.NewWebProjectDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.NewWebProjectDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.NewWebProjectDescriptionLabel.Name = "NewWebProjectDescriptionLabel";
            // 
            // RestoreBackupSelectDestinationForm
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("RestoreBackupSelectDestinationForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("RestoreBackupSelectDestinationForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("RestoreBackupSelectDestinationForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoreBackupSelectDestinationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.restoreBackupSelectDestinationForm_FormClosing);
            this.Load += new System.EventHandler(this.restoreBackupSelectDestinationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewFolderNameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
