/*
 * Provides the first page of the restore wizard, where the user either replaces the current
 * project or restores the snapshot as a new project with a typed name. The two check edits share
 * RadioGroupIndex 1, so they behave as a radio pair, and the replace option starts checked. Every
 * checkbox or text change calls PerformUpdateUI, and the override below keeps the name box shown
 * only while the new-project option is selected. The wizard calls Start when the page opens,
 * CanNext to decide whether it may advance, and FillInfos to copy the choice into its
 * RestoreInformation.
 */
using System;
using NorvoFen.ExtendedControls.Core;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Snapshots.Restore
{

    public class RestoreSnapshotWelcomeWizardPageContentControl : DevExpressXtraUserControlBase
    {
        public RestoreSnapshotWelcomeWizardPageContentControl()
        {
            InitializeComponent();
        }

        /// <param name="information"></param>
        public override void DoUpdateUI(ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information) {
            // The base update and the visibility sync are skipped in the designer, while the
            // application is exiting, and whenever UuiController declines this update information.
            if (DesignModeHelper.IsDesignMode) {
                return;
            }

            if (MainHost.Instance.IsExiting) {
                return;
            }

            if (!UuiController.ShouldProcess(information)) {
                return;
            }

            base.DoUpdateUI(information);

            newNameTextBox.Visible = newProjectCheckBox.Checked;
        }

        /// <returns></returns>
        public bool CanNext() {
            // Refreshes the page before reading the controls. Input is valid if replace is chosen,
            // or if new is chosen and the trimmed name is non-empty. For example, a name of "   "
            // trims to "" and blocks Next.
            PerformUpdateUI(null);
            return (this.existingProjectCheckBox.Checked || (this.newProjectCheckBox.Checked && !string.IsNullOrEmpty(this.newNameTextBox.Text.Trim())));
        }

        public override void FillItemToControls() {
            base.FillItemToControls();
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();
        }

        /// <summary>
        /// Puts focus on the replace option when the page is shown, then syncs the name box
        /// visibility.
        /// </summary>
        public void Start() {
            this.existingProjectCheckBox.Focus();
            this.existingProjectCheckBox.Select();
            PerformUpdateUI(null);
        }

        /// <param name="ei"></param>
        internal void FillInfos(RestoreSnapshotWizardForm.RestoreInformation ei) {
            // The else branch runs whenever the replace box is unchecked. It stores the trimmed
            // name, so surrounding spaces are never passed on.
            if (existingProjectCheckBox.Checked) {
                ei.IsSameProject = true;
                ei.NewProjectName = null;
            } else {
                ei.IsSameProject = false;
                ei.NewProjectName = newNameTextBox.Text.Trim();
            }
        }

        #region Event Handler

        private void existingProjectCheckBox_CheckedChanged(object sender, EventArgs e) {
            PerformUpdateUI(null);
        }

        private void newProjectCheckBox_CheckedChanged(object sender, EventArgs e) {
            PerformUpdateUI(null);
            // Moves the cursor to the name field as soon as the user picks the new-project option.
            if (newProjectCheckBox.Checked) {
                newNameTextBox.Focus();
            }
        }

        private void newNameTextBox_EditValueChanged(object sender, EventArgs e) {
            PerformUpdateUI(null);
        }

        #endregion

        #region Designer generated code

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        private void InitializeComponent() {
            this.existingProjectCheckBox = new MyCheckEdit();
            this.newProjectCheckBox = new MyCheckEdit();
            this.newNameTextBox = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            ((ISupportInitialize)(this.existingProjectCheckBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.newProjectCheckBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.newNameTextBox)).BeginInit();
            ((ISupportInitialize)(this.newNameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // existingProjectCheckBox
            // 
            this.existingProjectCheckBox.EditValue = true;
            this.existingProjectCheckBox.Location = new Point(0, 0);
            this.existingProjectCheckBox.Name = "existingProjectCheckBox";
            this.existingProjectCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.existingProjectCheckBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.existingProjectCheckBox.Properties.Appearance.Options.UseFont = true;
            this.existingProjectCheckBox.Properties.Appearance.Options.UseForeColor = true;
            this.existingProjectCheckBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.existingProjectCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.existingProjectCheckBox.Properties.AutoWidth = true;
            this.existingProjectCheckBox.Properties.Caption = "Aktuelles Projekt ersetzen";
            this.existingProjectCheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.existingProjectCheckBox.Properties.RadioGroupIndex = 1;
            this.existingProjectCheckBox.Size = new Size(180, 19);
            this.existingProjectCheckBox.TabIndex = 0;
            this.existingProjectCheckBox.CheckedChanged += new EventHandler(this.existingProjectCheckBox_CheckedChanged);
            // 
            // newProjectCheckBox
            // 
            this.newProjectCheckBox.Location = new Point(0, 26);
            this.newProjectCheckBox.Name = "newProjectCheckBox";
            this.newProjectCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.newProjectCheckBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.newProjectCheckBox.Properties.Appearance.Options.UseFont = true;
            this.newProjectCheckBox.Properties.Appearance.Options.UseForeColor = true;
            this.newProjectCheckBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.newProjectCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.newProjectCheckBox.Properties.AutoWidth = true;
            this.newProjectCheckBox.Properties.Caption = "Als neues Projekt wiederherstellen";
            this.newProjectCheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.newProjectCheckBox.Properties.RadioGroupIndex = 1;
            this.newProjectCheckBox.Size = new Size(231, 19);
            this.newProjectCheckBox.TabIndex = 1;
            this.newProjectCheckBox.TabStop = false;
            this.newProjectCheckBox.CheckedChanged += new EventHandler(this.newProjectCheckBox_CheckedChanged);
            // 
            // newNameTextBox
            // 
            this.newNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.newNameTextBox.CueText = "Neuer Name";
            this.newNameTextBox.Location = new Point(25, 52);
            this.newNameTextBox.Name = "newNameTextBox";
            this.newNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.newNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.newNameTextBox.Properties.Appearance.Options.UseFont = true;
            this.newNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.newNameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.newNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.newNameTextBox.Properties.AutoHeight = false;
            this.newNameTextBox.Properties.NullValuePrompt = null;
            this.newNameTextBox.Size = new Size(397, 30);
            this.newNameTextBox.TabIndex = 2;
            this.newNameTextBox.EditValueChanged += new EventHandler(this.newNameTextBox_EditValueChanged);
            // 
            // RestoreSnapshotWelcomeWizardPageContentControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.existingProjectCheckBox);
            this.Controls.Add(this.newProjectCheckBox);
            this.Controls.Add(this.newNameTextBox);
            this.Name = "RestoreSnapshotWelcomeWizardPageContentControl";
            this.Size = new Size(448, 107);
            ((ISupportInitialize)(this.existingProjectCheckBox.Properties)).EndInit();
            ((ISupportInitialize)(this.newProjectCheckBox.Properties)).EndInit();
            ((ISupportInitialize)(this.newNameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.newNameTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyCheckEdit existingProjectCheckBox;
        private MyCheckEdit newProjectCheckBox;
        private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit newNameTextBox;
    }
}
