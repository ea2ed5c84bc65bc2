/*
 * Lets the user choose which directory users an import covers: all of them, only the checked ones
 * (Include), or all except the checked ones (Exclude). FillUserList loads the owner's directory
 * users into the list with every item checked. FillItemToControls then picks the mode radio and
 * checks exactly the users whose Guid is saved, and FillControlsToItem writes the mode and the
 * checked Guids back. So Initialize must run first, and FillUserList before FillItemToControls.
 * Every check, button click and radio change requests a UI update, in which DoUpdateUI turns the
 * list and its buttons on or off.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.DirectoryServices;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;

namespace NorvoFen.Main.UserManagement.Import
{
    /// <summary>
    /// ActiveDirectoryImportUsersContentControl
    /// </summary>
    public class ActiveDirectoryImportUsersContentControl :
        NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Owning form that supplies SelectedObject, AreLdapSettingsValid and AD; it stays null
        /// until Initialize runs.
        /// </summary>
        private ActiveDirectoryImportConfigurationEditForm _owner;

        /// <summary>
        /// Each item's Value is an ADUserInfo; what a checked item means depends on the chosen
        /// mode.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked.MyCheckedListBoxControl usersListBox;

        /// <summary>
        /// The three mode check edits share RadioGroupIndex 2, so checking one unchecks the others.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit radioButtonAllUsers;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCheckNoneUsers;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit radioButtonExcludeUsers;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit radioButtonIncludeUsers;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCheckAllUsers;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveDirectoryImportUsersContentControl"/> class.
        /// </summary>
        public ActiveDirectoryImportUsersContentControl()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
            }
        } // ActiveDirectoryImportUsersContentControl

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public void Initialize(ActiveDirectoryImportConfigurationEditForm owner)
        {
            _owner = owner;
        } // Initialize

        /// <summary>
        /// Do Update UI
        /// </summary>
        /// <param name="information"></param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode &&
                !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // In All mode the list and both buttons are disabled, but the checked states
                    // are kept and are still saved by FillControlsToItem.
                    if (radioButtonAllUsers.Checked)
                    {
                        usersListBox.Enabled = 
                        buttonCheckAllUsers.Enabled = 
                        buttonCheckNoneUsers.Enabled = false;
                    } // if ()
                    else
                    {
                        usersListBox.Enabled = true;
                        // Example: with 5 items and 3 checked, both buttons are enabled; with all
                        // 5 checked only the uncheck button is; with no items both are disabled.
                        buttonCheckAllUsers.Enabled = usersListBox.Items.Count > 0 && usersListBox.CheckedItems.Count < usersListBox.Items.Count;
                        buttonCheckNoneUsers.Enabled = usersListBox.Items.Count > 0 && usersListBox.CheckedItems.Count > 0;
                    } // else
                } // if ()
            } // if
        } // DoUpdateUI

        #region Load and Save

        /// <summary>
        /// Fills the item to controls.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Any mode value other than the three handled here throws, with the value formatted
            // into the resource message.
            switch (_owner.SelectedObject.ImportUserMode)
            {
                case ActiveDirectoryImportMode.All:
                    {
                        radioButtonAllUsers.Checked = true;
                    } // case
                    break;

                case ActiveDirectoryImportMode.Exclude:
                    {
                        radioButtonExcludeUsers.Checked = true;
                    } // case
                    break;

                case ActiveDirectoryImportMode.Include:
                    {
                        radioButtonIncludeUsers.Checked = true;
                    } // case
                    break;

                default:
                    {
                        throw new ZpMainException(
                            String.Format(
                            Resources.InvalidADImportUserMode,
                            _owner.SelectedObject.ImportUserMode));
                    } // case
            } // switch ()

            // Replaces the all-checked state that FillUserList sets: with saved IDs {A} and list
            // items A and B, A ends up checked and B unchecked. Saved IDs that have no item in the
            // list are ignored.
            for (int i = 0; i < usersListBox.Items.Count; ++i)
            {
                ADUserInfo user = (ADUserInfo)usersListBox.Items[i].Value;
                // FindIndex returns -1 when the Guid is missing, so the item is checked only for
                // an index of 0 or more.
                int checkState = _owner.SelectedObject.SelectedUserIDs.FindIndex(
                    guid => user.Guid == guid);
                usersListBox.SetItemChecked(i, checkState >= 0);
            } // foreach ()
        } // FillItemToControls

        /// <summary>
        /// Fills the controls to item.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // One mode radio is expected to be checked; if none is, this throws before anything is
            // cleared.
            if (radioButtonAllUsers.Checked)
            {
                _owner.SelectedObject.ImportUserMode = ActiveDirectoryImportMode.All;
            } // if ()
            else
            if (radioButtonExcludeUsers.Checked)
            {
                _owner.SelectedObject.ImportUserMode = ActiveDirectoryImportMode.Exclude;
            } // else if ()
            else
            if (radioButtonIncludeUsers.Checked)
            {
                _owner.SelectedObject.ImportUserMode = ActiveDirectoryImportMode.Include;
            } // else if ()
            else
            {
                throw new ZpMainException();
            }

            // The ID list is rebuilt from the current check marks, so saved IDs for users missing
            // from the list are lost on save.
            _owner.SelectedObject.SelectedUserIDs.Clear();

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in usersListBox.CheckedItems)
            {
                ADUserInfo user = (ADUserInfo)item.Value;
                _owner.SelectedObject.SelectedUserIDs.Add(user.Guid);
            } // foreach ()
        } // FillControlsToItem

        #endregion

        #region General control event handling and update

        private void buttonCheckAllUsers_Click(object sender, EventArgs e)
        {
            // The UI update after checking refreshes which buttons are enabled.
            usersListBox.CheckAll();
            PerformUpdateUI(null);
        } // buttonCheckAllUsers_Click

        private void buttonCheckNoneUsers_Click(object sender, EventArgs e)
        {
            // The UI update after unchecking refreshes which buttons are enabled.
            usersListBox.UnCheckAll();
            PerformUpdateUI(null);
        } // buttonCheckNoneUsers_Click

        private void radioButtonAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        } // radioButtonAllUsers_CheckedChanged

        /// <summary>
        /// Wired to radioButtonIncludeUsers.
        /// </summary>
        private void radioButtonDiscreteUsers_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        } // radioButtonDiscreteUsers_CheckedChanged

        private void radioButtonExcludeUsers_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        } // radioButtonExcludeUsers_CheckedChanged

        private void usersListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Runs on every item check change, so the button states follow the check marks.
            PerformUpdateUI(null);
        } // usersListBox_ItemCheck

        #endregion

        /// <summary>
        /// Fills the user list.
        /// </summary>
        public void FillUserList()
        {
            // The list is cleared first, so it ends up empty when the settings are invalid or
            // GetUserInfos returns null.
            usersListBox.Items.Clear();

            if (_owner.AreLdapSettingsValid)
            {
                ADUserInfo[] userInfos = _owner.AD.GetUserInfos();
                if (null != userInfos)
                {
                    foreach (ADUserInfo userInfo in userInfos)
                    {
                        DevExpress.XtraEditors.Controls.CheckedListBoxItem item =
                            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(userInfo, true);
                        usersListBox.Items.Add(item);
                    } // foreach
                } // if ()
            } // if ()
        } // FillUserList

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
            this.usersListBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked.MyCheckedListBoxControl();
            this.radioButtonAllUsers = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonCheckNoneUsers = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.radioButtonExcludeUsers = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.radioButtonIncludeUsers = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.buttonCheckAllUsers = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.usersListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAllUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonExcludeUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonIncludeUsers.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // usersListBox
            // 
            this.usersListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.usersListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.usersListBox.Appearance.Options.UseFont = true;
            this.usersListBox.Location = new System.Drawing.Point(24, 78);
            this.usersListBox.Name = "usersListBox";
            this.usersListBox.Size = new System.Drawing.Size(393, 301);
            this.usersListBox.TabIndex = 68;
            this.usersListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.usersListBox_ItemCheck);
            // 
            // radioButtonAllUsers
            // 
            this.radioButtonAllUsers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonAllUsers.Location = new System.Drawing.Point(0, 0);
            this.radioButtonAllUsers.Name = "radioButtonAllUsers";
            this.radioButtonAllUsers.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonAllUsers.Properties.Appearance.Options.UseFont = true;
            this.radioButtonAllUsers.Properties.AutoWidth = true;
            this.radioButtonAllUsers.Properties.Caption = "Alle Benutzer";
            this.radioButtonAllUsers.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radioButtonAllUsers.Properties.RadioGroupIndex = 2;
            this.radioButtonAllUsers.Size = new System.Drawing.Size(103, 19);
            this.radioButtonAllUsers.TabIndex = 63;
            this.radioButtonAllUsers.TabStop = false;
            this.radioButtonAllUsers.CheckedChanged += new System.EventHandler(this.radioButtonAllUsers_CheckedChanged);
            // 
            // buttonCheckNoneUsers
            // 
            this.buttonCheckNoneUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckNoneUsers.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCheckNoneUsers.Appearance.Options.UseFont = true;
            this.buttonCheckNoneUsers.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCheckNoneUsers.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCheckNoneUsers.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCheckNoneUsers.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCheckNoneUsers.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCheckNoneUsers.Location = new System.Drawing.Point(352, 386);
            this.buttonCheckNoneUsers.Name = "buttonCheckNoneUsers";
            this.buttonCheckNoneUsers.Size = new System.Drawing.Size(65, 26);
            this.buttonCheckNoneUsers.TabIndex = 67;
            this.buttonCheckNoneUsers.Text = "KEINE";
            this.buttonCheckNoneUsers.WantDrawFocusRectangle = true;
            this.buttonCheckNoneUsers.Click += new System.EventHandler(this.buttonCheckNoneUsers_Click);
            // 
            // radioButtonExcludeUsers
            // 
            this.radioButtonExcludeUsers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonExcludeUsers.Location = new System.Drawing.Point(0, 52);
            this.radioButtonExcludeUsers.Name = "radioButtonExcludeUsers";
            this.radioButtonExcludeUsers.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonExcludeUsers.Properties.Appearance.Options.UseFont = true;
            this.radioButtonExcludeUsers.Properties.AutoWidth = true;
            this.radioButtonExcludeUsers.Properties.Caption = "Folgende Benutzer ausschließen";
            this.radioButtonExcludeUsers.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radioButtonExcludeUsers.Properties.RadioGroupIndex = 2;
            this.radioButtonExcludeUsers.Size = new System.Drawing.Size(218, 19);
            this.radioButtonExcludeUsers.TabIndex = 65;
            this.radioButtonExcludeUsers.TabStop = false;
            this.radioButtonExcludeUsers.CheckedChanged += new System.EventHandler(this.radioButtonExcludeUsers_CheckedChanged);
            // 
            // radioButtonIncludeUsers
            // 
            this.radioButtonIncludeUsers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonIncludeUsers.Location = new System.Drawing.Point(0, 26);
            this.radioButtonIncludeUsers.Name = "radioButtonIncludeUsers";
            this.radioButtonIncludeUsers.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonIncludeUsers.Properties.Appearance.Options.UseFont = true;
            this.radioButtonIncludeUsers.Properties.AutoWidth = true;
            this.radioButtonIncludeUsers.Properties.Caption = "Folgende Benutzer einschließen";
            this.radioButtonIncludeUsers.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radioButtonIncludeUsers.Properties.RadioGroupIndex = 2;
            this.radioButtonIncludeUsers.Size = new System.Drawing.Size(215, 19);
            this.radioButtonIncludeUsers.TabIndex = 64;
            this.radioButtonIncludeUsers.TabStop = false;
            this.radioButtonIncludeUsers.CheckedChanged += new System.EventHandler(this.radioButtonDiscreteUsers_CheckedChanged);
            // 
            // buttonCheckAllUsers
            // 
            this.buttonCheckAllUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckAllUsers.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCheckAllUsers.Appearance.Options.UseFont = true;
            this.buttonCheckAllUsers.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCheckAllUsers.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCheckAllUsers.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCheckAllUsers.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCheckAllUsers.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCheckAllUsers.Location = new System.Drawing.Point(281, 386);
            this.buttonCheckAllUsers.Name = "buttonCheckAllUsers";
            this.buttonCheckAllUsers.Size = new System.Drawing.Size(65, 26);
            this.buttonCheckAllUsers.TabIndex = 66;
            this.buttonCheckAllUsers.Text = "ALLE";
            this.buttonCheckAllUsers.WantDrawFocusRectangle = true;
            this.buttonCheckAllUsers.Click += new System.EventHandler(this.buttonCheckAllUsers_Click);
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
            this.Controls.Add(this.usersListBox);
            this.Controls.Add(this.radioButtonAllUsers);
            this.Controls.Add(this.buttonCheckNoneUsers);
            this.Controls.Add(this.radioButtonExcludeUsers);
            this.Controls.Add(this.radioButtonIncludeUsers);
            this.Controls.Add(this.buttonCheckAllUsers);
            this.Name = "ActiveDirectoryImportUsersContentControl";
            this.Size = new System.Drawing.Size(417, 412);
            ((System.ComponentModel.ISupportInitialize)(this.usersListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAllUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonExcludeUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonIncludeUsers.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        } // InitializeComponent

        #endregion

    } // ActiveDirectoryImportUsersContentControl
} // NorvoFen.Main.UserManagement.Import
