/*
 * Lets the user edit the name of the import configuration held by the owning edit form. Initialize
 * must be called with that form before FillItemToControls, FillControlsToItem or CanOK, since all
 * three go through it. The fill methods copy the name between the item and the text box, CanOK
 * checks the text box for a non-blank name, and each edit of the text box requests a UI update
 * pass.
 */
using System;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.UserManagement.Import
{
    /// <summary>
    /// ActiveDirectoryImportSettingsContentControl
    /// </summary>
    public class ActiveDirectoryImportSettingsContentControl :
        NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Owning form whose SelectedObject is the configuration being edited; it stays null until
        /// Initialize runs.
        /// </summary>
        private ActiveDirectoryImportConfigurationEditForm _owner;

        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label5;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveDirectoryImportSettingsContentControl"/> class.
        /// </summary>
        public ActiveDirectoryImportSettingsContentControl()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
            }
        } // ActiveDirectoryImportSettingsContentControl

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public void Initialize(ActiveDirectoryImportConfigurationEditForm owner)
        {
            // Only stores the form; nothing is read from it until a fill method runs.
            _owner = owner;
        } // Initialize

        /// <summary>
        /// Do Update UI
        /// </summary>
        /// <param name="information"></param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the update in the designer and while the host is exiting; otherwise the base
            // update runs only when UuiController accepts the information.
            if (!DesignModeHelper.IsDesignMode &&
                !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                } // if ()
            } // if
        } // DoUpdateUI

        #region Load and Save

        /// <summary>
        /// Fills the item to controls.
        /// </summary>
        public override void FillItemToControls()
        {
            // The base fill runs before the name is copied in.
            base.FillItemToControls();

            nameTextBox.Text = _owner.SelectedObject.Name;
        } // FillItemToControls

        /// <summary>
        /// Fills the controls to item.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // The name is stored trimmed, so "  Sales  " is saved as "Sales".
            _owner.SelectedObject.Name = nameTextBox.Text.Trim();
        } // FillControlsToItem

        /// <summary>
        /// Konfiguration kann gespeichert werden
        /// </summary>
        /// <returns></returns>
        public bool CanOK()
        {
            // Reads the text box rather than the stored item, so unsaved edits count.
            // Whitespace-only text trims to length 0: "   " gives false, while "HR " gives true.
            return nameTextBox.Text.Trim().Length > 0;
        } // CanOK

        #endregion

        #region General control event handling and update

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Wired to EditValueChanged, so every change of the edit value requests an update pass
            // with no specific information.
            PerformUpdateUI(null);
        } // nameTextBox_TextChanged

        #endregion

        #region Dispose
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the null check stops this call from
            // throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.label5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.CueText = null;
            this.nameTextBox.Location = new System.Drawing.Point(0, 22);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = false;
            this.nameTextBox.Properties.NullValuePrompt = null;
            this.nameTextBox.Size = new System.Drawing.Size(260, 30);
            this.nameTextBox.TabIndex = 3;
            this.nameTextBox.EditValueChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.label5.Appearance.Options.UseFont = true;
            this.label5.Appearance.Options.UseForeColor = true;
            this.label5.IsGrayed = false;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "&Name:";
            // 
            // CustomUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.label5);
            this.Name = "ActiveDirectoryImportSettingsContentControl";
            this.Size = new System.Drawing.Size(260, 64);
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        } // InitializeComponent

        #endregion

    } // ActiveDirectoryImportSettingsContentControl
} // NorvoFen.Main.UserManagement.Import
