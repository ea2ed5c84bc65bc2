/*
 * Edits which Active Directory groups an import configuration covers, through three mutually
 * exclusive mode radio buttons and a checked list of groups. The owning edit form, passed to
 * Initialize, supplies both the group source and the SelectedObject whose ImportGroupMode and
 * SelectedGroupIDs are read and written. FillGroupList loads the groups, FillItemToControls then
 * applies the stored mode and checks the stored GUIDs, and FillControlsToItem writes the current
 * state back. Every click, radio change or item check calls PerformUpdateUI, which leads to
 * DoUpdateUI recomputing which controls are enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.DirectoryServices;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked;

#pragma warning disable 1591

namespace NorvoFen.Main.UserManagement.Import
{
    public class ActiveDirectoryImportGroupsContentControl : DevExpressXtraUserControlBase
    {
        #region Fields

        /// <summary>
        /// Stays null until Initialize runs; FillItemToControls, FillControlsToItem and
        /// FillGroupList all dereference it, so Initialize must come first.
        /// </summary>
        private ActiveDirectoryImportConfigurationEditForm _owner;
        private MyCheckedListBoxControl groupsListBox;
        private MyCheckEdit radioButtonExcludeGroups;
        private MyCheckEdit radioButtonAllGroups;
        private MySimpleButton buttonCheckAllGroups;
        private MyCheckEdit radioButtonIncludeGroups;
        private MySimpleButton buttonCheckNoneGroups;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Lifecycle

        public ActiveDirectoryImportGroupsContentControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
            }
        }

        public void Initialize(ActiveDirectoryImportConfigurationEditForm owner)
        {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode &&
                !MainHost.Instance.IsExiting &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // In All mode the list is only disabled, not cleared, so its check marks survive
                // and FillControlsToItem still saves them.
                if (radioButtonAllGroups.Checked == true)
                {
                    groupsListBox.Enabled =
                    buttonCheckAllGroups.Enabled =
                    buttonCheckNoneGroups.Enabled = false;
                }
                else
                {
                    groupsListBox.Enabled = true;

                    // With 5 items and 3 checked, both buttons are enabled; with all 5 checked
                    // only KEINE is enabled; with an empty list both are disabled.
                    buttonCheckAllGroups.Enabled =
                        groupsListBox.Items.Count > 0 &&
                        groupsListBox.CheckedItems.Count < groupsListBox.Items.Count;

                    buttonCheckNoneGroups.Enabled =
                        groupsListBox.Items.Count > 0 &&
                        groupsListBox.CheckedItems.Count > 0;
                }
            }
        }

        #endregion

        #region Overrides

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // A mode outside All, Exclude and Include throws, with the bad value formatted into
            // the resource message.
            switch (_owner.SelectedObject.ImportGroupMode)
            {
                case ActiveDirectoryImportMode.All:
                    radioButtonAllGroups.Checked = true;
                    break;

                case ActiveDirectoryImportMode.Exclude:
                    radioButtonExcludeGroups.Checked = true;
                    break;

                case ActiveDirectoryImportMode.Include:
                    radioButtonIncludeGroups.Checked = true;
                    break;

                default:
                    throw new ZpMainException(string.Format(Properties.Resources.InvalidAdImportGroupMode, _owner.SelectedObject.ImportGroupMode));
            }

            // Items are matched to stored IDs by Guid, so this only has an effect after
            // FillGroupList has filled the list; on an empty list nothing is checked.
            for (int i = 0; i < groupsListBox.Items.Count; i++)
            {
                var group = (ADGroupInfo)groupsListBox.Items[i].Value;
                var index = _owner.SelectedObject.SelectedGroupIDs.FindIndex(guid => group.Guid == guid);
                groupsListBox.SetItemChecked(i, index >= 0);
            }
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // The three edits share RadioGroupIndex 1, so at most one is checked; if none is, the
            // method throws before touching SelectedGroupIDs.
            if (radioButtonAllGroups.Checked == true)
            {
                _owner.SelectedObject.ImportGroupMode = ActiveDirectoryImportMode.All;
            }
            else if (radioButtonExcludeGroups.Checked == true)
            {
                _owner.SelectedObject.ImportGroupMode = ActiveDirectoryImportMode.Exclude;
            }
            else if (radioButtonIncludeGroups.Checked == true)
            {
                _owner.SelectedObject.ImportGroupMode = ActiveDirectoryImportMode.Include;
            }
            else
            {
                throw new ZpMainException();
            }

            // The stored IDs are rebuilt only from checked list items, so any saved GUID whose
            // group is not currently in the list, for example because LDAP settings were invalid
            // and the list stayed empty, is dropped on save.
            _owner.SelectedObject.SelectedGroupIDs.Clear();

            foreach (CheckedListBoxItem item in groupsListBox.CheckedItems)
            {
                ADGroupInfo group = (ADGroupInfo)item.Value;
                _owner.SelectedObject.SelectedGroupIDs.Add(group.Guid);
            }
        }

        #endregion

        #region Gui-Events

        private void buttonCheckAllGroups_Click(object sender, EventArgs e)
        {
            groupsListBox.CheckAll();
            PerformUpdateUI();
        }

        private void buttonCheckNoneGroups_Click(object sender, EventArgs e)
        {
            groupsListBox.UnCheckAll();
            PerformUpdateUI();
        }

        private void radioButtonAllGroups_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void radioButtonDiscreteGroups_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void radioButtonExcludeGroups_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Fires for each individual check change, including those made from code, so the
        /// ALLE/KEINE enabled states track the list immediately.
        /// </summary>
        private void groupsListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            PerformUpdateUI();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Always clears first; when LDAP settings are invalid or GetGroupInfos returns null the
        /// list stays empty. Each loaded group starts checked, so call FillItemToControls
        /// afterwards to apply the stored selection.
        /// </summary>
        public void FillGroupList()
        {
            groupsListBox.Items.Clear();

            if (this._owner.AreLdapSettingsValid)
            {
                var result = this._owner.AD.GetGroupInfos();

                if (result != null)
                {
                    foreach (var groupInfo in result)
                    {
                        var item = new CheckedListBoxItem(groupInfo, true);
                        groupsListBox.Items.Add(item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the include radio is wired to radioButtonDiscreteGroups_CheckedChanged,
        /// and the ALLE/KEINE buttons are anchored bottom-right below the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupsListBox = new MyCheckedListBoxControl();
            this.radioButtonExcludeGroups = new MyCheckEdit();
            this.radioButtonAllGroups = new MyCheckEdit();
            this.buttonCheckAllGroups = new MySimpleButton();
            this.radioButtonIncludeGroups = new MyCheckEdit();
            this.buttonCheckNoneGroups = new MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupsListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonExcludeGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAllGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonIncludeGroups.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupsListBox
            // 
            this.groupsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupsListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupsListBox.Appearance.Options.UseFont = true;
            this.groupsListBox.Location = new System.Drawing.Point(25, 78);
            this.groupsListBox.Name = "groupsListBox";
            this.groupsListBox.ShowFocusRect = false;
            this.groupsListBox.Size = new System.Drawing.Size(394, 290);
            this.groupsListBox.TabIndex = 69;
            this.groupsListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.groupsListBox_ItemCheck);
            // 
            // radioButtonExcludeGroups
            // 
            this.radioButtonExcludeGroups.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonExcludeGroups.Location = new System.Drawing.Point(0, 52);
            this.radioButtonExcludeGroups.Name = "radioButtonExcludeGroups";
            this.radioButtonExcludeGroups.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonExcludeGroups.Properties.Appearance.Options.UseFont = true;
            this.radioButtonExcludeGroups.Properties.AutoWidth = true;
            this.radioButtonExcludeGroups.Properties.Caption = "Folgende Gruppen ausschließen";
            this.radioButtonExcludeGroups.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radioButtonExcludeGroups.Properties.RadioGroupIndex = 1;
            this.radioButtonExcludeGroups.Size = new System.Drawing.Size(218, 19);
            this.radioButtonExcludeGroups.TabIndex = 66;
            this.radioButtonExcludeGroups.TabStop = false;
            this.radioButtonExcludeGroups.CheckedChanged += new System.EventHandler(this.radioButtonExcludeGroups_CheckedChanged);
            // 
            // radioButtonAllGroups
            // 
            this.radioButtonAllGroups.Location = new System.Drawing.Point(0, 0);
            this.radioButtonAllGroups.Name = "radioButtonAllGroups";
            this.radioButtonAllGroups.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonAllGroups.Properties.Appearance.Options.UseFont = true;
            this.radioButtonAllGroups.Properties.AutoWidth = true;
            this.radioButtonAllGroups.Properties.Caption = "Alle Gruppen";
            this.radioButtonAllGroups.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radioButtonAllGroups.Properties.RadioGroupIndex = 1;
            this.radioButtonAllGroups.Size = new System.Drawing.Size(103, 19);
            this.radioButtonAllGroups.TabIndex = 64;
            this.radioButtonAllGroups.TabStop = false;
            this.radioButtonAllGroups.CheckedChanged += new System.EventHandler(this.radioButtonAllGroups_CheckedChanged);
            // 
            // buttonCheckAllGroups
            // 
            this.buttonCheckAllGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckAllGroups.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCheckAllGroups.Appearance.Options.UseFont = true;
            this.buttonCheckAllGroups.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCheckAllGroups.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCheckAllGroups.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCheckAllGroups.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCheckAllGroups.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCheckAllGroups.Location = new System.Drawing.Point(283, 375);
            this.buttonCheckAllGroups.Name = "buttonCheckAllGroups";
            this.buttonCheckAllGroups.Size = new System.Drawing.Size(65, 26);
            this.buttonCheckAllGroups.TabIndex = 67;
            this.buttonCheckAllGroups.Text = "ALLE";
            this.buttonCheckAllGroups.WantDrawFocusRectangle = true;
            this.buttonCheckAllGroups.Click += new System.EventHandler(this.buttonCheckAllGroups_Click);
            // 
            // radioButtonIncludeGroups
            // 
            this.radioButtonIncludeGroups.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonIncludeGroups.Location = new System.Drawing.Point(0, 26);
            this.radioButtonIncludeGroups.Name = "radioButtonIncludeGroups";
            this.radioButtonIncludeGroups.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioButtonIncludeGroups.Properties.Appearance.Options.UseFont = true;
            this.radioButtonIncludeGroups.Properties.AutoWidth = true;
            this.radioButtonIncludeGroups.Properties.Caption = "Folgende Gruppen einschließen";
            this.radioButtonIncludeGroups.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radioButtonIncludeGroups.Properties.RadioGroupIndex = 1;
            this.radioButtonIncludeGroups.Size = new System.Drawing.Size(215, 19);
            this.radioButtonIncludeGroups.TabIndex = 65;
            this.radioButtonIncludeGroups.TabStop = false;
            this.radioButtonIncludeGroups.CheckedChanged += new System.EventHandler(this.radioButtonDiscreteGroups_CheckedChanged);
            // 
            // buttonCheckNoneGroups
            // 
            this.buttonCheckNoneGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckNoneGroups.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCheckNoneGroups.Appearance.Options.UseFont = true;
            this.buttonCheckNoneGroups.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonCheckNoneGroups.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCheckNoneGroups.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCheckNoneGroups.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCheckNoneGroups.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCheckNoneGroups.Location = new System.Drawing.Point(354, 375);
            this.buttonCheckNoneGroups.Name = "buttonCheckNoneGroups";
            this.buttonCheckNoneGroups.Size = new System.Drawing.Size(65, 26);
            this.buttonCheckNoneGroups.TabIndex = 68;
            this.buttonCheckNoneGroups.Text = "KEINE";
            this.buttonCheckNoneGroups.WantDrawFocusRectangle = true;
            this.buttonCheckNoneGroups.Click += new System.EventHandler(this.buttonCheckNoneGroups_Click);
            // 
            // ActiveDirectoryImportGroupsContentControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupsListBox);
            this.Controls.Add(this.radioButtonExcludeGroups);
            this.Controls.Add(this.radioButtonAllGroups);
            this.Controls.Add(this.buttonCheckAllGroups);
            this.Controls.Add(this.radioButtonIncludeGroups);
            this.Controls.Add(this.buttonCheckNoneGroups);
            this.Name = "ActiveDirectoryImportGroupsContentControl";
            this.Size = new System.Drawing.Size(419, 401);
            ((System.ComponentModel.ISupportInitialize)(this.groupsListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonExcludeGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAllGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonIncludeGroups.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
