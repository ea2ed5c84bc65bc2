/*
 * Restores the prefix from the current user's stored values when the controls are filled, and
 * saves it back and flushes the user when the item is filled. FillInfos hands the trimmed prefix
 * to the import worker information, CanNext decides whether it is acceptable, and each edit
 * triggers a UI update.
 */
using System;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Project.Import
{
    /// <summary>
    /// Wizard page where the user enters the prefix the imported objects' IDs get (the new project
    /// folder is named after it); the prefix is remembered per user.
    /// </summary>
    public class ImportWebProjectSettingsWizardPageContentControl : DevExpressXtraUserControlBase
    {
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit objectIDPrefixTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private System.ComponentModel.IContainer components = null;

        public ImportWebProjectSettingsWizardPageContentControl()
        {
            this.InitializeComponent();
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            WebProject p = MainHost.Instance.Project;
            WebUser u = p.SettingsGeneral.CurrentUser;
            // The key string must match the one in FillControlsToItem. The current text is passed
            // as the fallback, and the cast uses as, so a stored value that is not a string gives
            // null.
            this.objectIDPrefixTextBox.Text = PersistanceHelper.RestoreValue(u, "objectIDPrefixTextBox.Text", this.objectIDPrefixTextBox.Text) as string;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            WebProject p = MainHost.Instance.Project;
            WebUser u = p.SettingsGeneral.CurrentUser;
            // The untrimmed text is stored, while CanNext and FillInfos trim it, so surrounding
            // spaces are remembered but never used.
            PersistanceHelper.SaveValue(u, "objectIDPrefixTextBox.Text", this.objectIDPrefixTextBox.Text);
            u.Flush();
        }

        /// <summary>The trimmed prefix must be set and be a valid object ID.</summary>
        public bool CanNext()
        {
            var prefix = this.objectIDPrefixTextBox.Text.Trim();
            // The empty check short-circuits, so IsValidObjectID only sees a non-empty value. For
            // example, "  ab " is checked as "ab".
            return !string.IsNullOrEmpty(prefix) && ProducerStringHelper.IsValidObjectID(prefix);
        }

        internal void FillInfos(ImportWebProjectSkinnedWizardForm.ImportWorkerInformation ei)
        {
            ei.ObjectIDPrefix = this.objectIDPrefixTextBox.Text.Trim();
        }

        private void objectIDPrefixTextBox_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.objectIDPrefixTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.objectIDPrefixTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // objectIDPrefixTextBox
            // 
            this.objectIDPrefixTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objectIDPrefixTextBox.Location = new System.Drawing.Point(0, 22);
            this.objectIDPrefixTextBox.Name = "objectIDPrefixTextBox";
            this.objectIDPrefixTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.objectIDPrefixTextBox.Properties.Appearance.Options.UseFont = true;
            this.objectIDPrefixTextBox.Size = new System.Drawing.Size(335, 26);
            this.objectIDPrefixTextBox.TabIndex = 7;
            this.objectIDPrefixTextBox.EditValueChanged += new System.EventHandler(this.objectIDPrefixTextBox_EditValueChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.Location = new System.Drawing.Point(0, 0);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(335, 19);
            this.myLabelControl1.TabIndex = 6;
            this.myLabelControl1.Text = "Präfix für die importierten Objekte:";
            // 
            // ImportWebProjectSettingsWizardPageContentControl
            // 
            this.Controls.Add(this.objectIDPrefixTextBox);
            this.Controls.Add(this.myLabelControl1);
            this.Name = "ImportWebProjectSettingsWizardPageContentControl";
            this.Size = new System.Drawing.Size(335, 241);
            ((System.ComponentModel.ISupportInitialize)(this.objectIDPrefixTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
