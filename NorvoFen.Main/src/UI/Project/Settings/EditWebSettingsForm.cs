/*
 * A modal dialog that edits a web project's general output settings, its auto-login user and its
 * list of template links, all read from and written straight to MainHost.Current.WebProject. On
 * load it fills the choice lists first, then copies the project's settings into the controls, then
 * marks itself initialized and refreshes enabled states through DoUpdateUI. Template links are
 * added, edited and removed on the project at once, while the other settings go back to the
 * project only when OK is clicked. Changes to the encoding or BOM controls after load raise
 * NeedsRebuild so the caller can tell that output must be regenerated.
 */
namespace NorvoFen.Main.UI.Project.Settings
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using NorvoFen.Main.Code.AppHost;
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBase;
    using NorvoFen.RuntimeBase.Model;
    using NorvoFen.RuntimeBusinessLogic.TemplateWebbingConnection;
    using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using NorvoFen.LicensingV11;
    using SolsaRel.General;
    using SolsaRel.General.Base;
    using SolsaRel.General.UIUpdating;
    using SolsaRel.Skinning.CustomForm;

    public partial class EditWebSettingsForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Set at the end of the Load handler, so control changes made while the form is being
        /// filled do not count as user edits.
        /// </summary>
        private bool _wasInitialized;
        /// <summary>
        /// Raised by markAsNeedRebuild and exposed through NeedsRebuild; it never returns to false
        /// once set.
        /// </summary>
        private bool _needsRebuild;

        /// <summary>
        /// Every access reads MainHost.Current.WebProject anew, so all methods here work on
        /// whatever project is current at that moment.
        /// </summary>
        private static WebProject webProject
        {
            get
            {
                return MainHost.Current.WebProject;
            }
        }

        /// <summary>
        /// True only if the encoding or BOM control changed after the form finished loading.
        /// </summary>
        public bool NeedsRebuild
        {
            get
            {
                return _needsRebuild;
            }
        }

        #region Forms
        /// <summary>
        /// Runs the designer setup and then, outside the designer, drops the template tab when the
        /// license and host do not allow templates.
        /// </summary>
        public EditWebSettingsForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {             
                var licensing = MainHost.Current.LicenseManager;
                
                // Templates
                if (!licensing.HasFeature(FeatureTypes.webTemplates)
                    && !licensing.HasFeature(FeatureTypes.TemplateProcessing)
                    || !MainHost.Current.HasZpte)
                {
                    // The condition groups as (no webTemplates and no TemplateProcessing) or no
                    // Zpte, so the tab disappears when both features are missing or when Zpte is
                    // absent, whatever the license holds.
                    tabControl.TabPages.Remove(templateTabPage);
                }
            }
        }
        #endregion

        #region IFormUpdateUI Members
        /// <summary>
        /// Recomputes which controls are enabled or visible from the current license, list contents
        /// and selection; handlers call PerformUpdateUI after each change to reach it.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode) return;
            if (!MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                this.buttonOK.Enabled = true;

                var licensing = MainHost.Current.LicenseManager;
                if (licensing.HasFeature(FeatureTypes.AutoLogin))
                {
                    // Without any users in the combo box the auto-login options are disabled, for
                    // example when the current user is not an administrator and InitiallyFillLists
                    // added nobody.
                    autoLoginUserCheckBox.Enabled = autoLoginUserComboBox.Enabled = autoLoginUserComboBox.Properties.Items.Count > 0;

                    // The user choice only matters while auto-login is checked.
                    autoLoginUserComboBox.Enabled = autoLoginUserCheckBox.Checked;
                }
                else
                {
                    // Without the AutoLogin feature the three user-mode controls are hidden rather
                    // than disabled.
                    autoLoginUserCheckBox.Visible = autoLoginUserComboBox.Visible = singleUserModeCheckBox.Visible = false;
                }

                // Templates
                this.buttonEditTemplate.Enabled = this.buttonRemoveTemplate.Enabled = this.templateLinksListView.SelectedItems.Count > 0;

                // Edit and remove start out enabled together; remove is then narrowed further.
                if (this.buttonRemoveTemplate.Enabled)
                {
                    // Items in the template list always carry a WebSettingsTemplateLinkWrapper in
                    // Value, as built by addTemplateLinkToList.
                    WebSettingsTemplateLinkWrapper wrapper = (WebSettingsTemplateLinkWrapper)((ImageListBoxItem)this.templateLinksListView.SelectedItems[0]).Value;
                    // The primary template link cannot be removed, only edited.
                    this.buttonRemoveTemplate.Enabled = !wrapper.TemplateLink.IsPrimary;
                }
            }
        }
        #endregion

        #region Overridables
        /// <summary>
        /// Copies the project's general settings into the controls; Load calls it after
        /// InitiallyFillLists so the combo boxes already hold the items being selected.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // The auto-login check box mirrors the UserManagementDisabled flag.
            this.autoLoginUserCheckBox.Checked = webProject.SettingsGeneral.UserManagementDisabled;
            this.singleUserModeCheckBox.Checked = webProject.SettingsGeneral.IsSingleUserMode;
            // Selects the combo entry whose SamName equals the stored auto-logon name, ignoring
            // case, so "Admin" matches "admin".
            this.autoLoginUserComboBox.SelectedIndex = MyXtraForm.FindListControlIndex(
                this.autoLoginUserComboBox,
                delegate(object o)
                {
                    WebUserWrapper wrapper = (WebUserWrapper)o;
                    return String.Compare(webProject.SettingsGeneral.AutoLogonUserName, wrapper.User.SamName, StringComparison.OrdinalIgnoreCase) == 0;
                }
            );

            this.optimizeHtmlCodeCheckBox.Checked = webProject.SettingsGeneral.OptimizeHtmlCode;
            this.userCanChangeLayoutCheckEdit.Checked = webProject.SettingsGeneral.AllowChangingOfLayout;
            this.useSimplifiedMainTreeCheckEdit.Checked = webProject.SettingsGeneral.UseSimplifiedMainTree;
            this.compressCssFilesCheckEdit.Checked = webProject.SettingsGeneral.CompressCssFiles;
            this.compressJavaScriptFilesCheckEdit.Checked = webProject.SettingsGeneral.CompressJavaScriptFiles;
            this.compressHtmlFilesCheckEdit.Checked = webProject.SettingsGeneral.CompressHtmlFiles;
            this.writeBomCheckEdit.Checked = webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable;
            this.encodingComboBoxEdit.EditValue = webProject.SettingsGeneral.RawWrittenTextFileEncoding;
        }

        /// <summary>
        /// Writes the controls back to the project's general settings; called only from the OK
        /// button.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            webProject.SettingsGeneral.UserManagementDisabled = this.autoLoginUserCheckBox.Checked;
            webProject.SettingsGeneral.IsSingleUserMode = this.singleUserModeCheckBox.Checked;
            WebUserWrapper wrapper = (WebUserWrapper)this.autoLoginUserComboBox.SelectedItem;
            // Stores null when no user is selected or the wrapped user is empty, otherwise the
            // user's SamName.
            webProject.SettingsGeneral.AutoLogonUserName = wrapper == null || EmptyHelper.IsNullOrEmpty(wrapper.User) ? null : wrapper.User.SamName;

            // Both MakeArticlesXHtmlConform and OptimizeHtmlCode are driven by the single optimize
            // check box.
            webProject.SettingsGeneral.MakeArticlesXHtmlConform = optimizeHtmlCodeCheckBox.Checked;
            webProject.SettingsGeneral.OptimizeHtmlCode = this.optimizeHtmlCodeCheckBox.Checked;
            webProject.SettingsGeneral.AllowChangingOfLayout = this.userCanChangeLayoutCheckEdit.Checked;
            webProject.SettingsGeneral.UseSimplifiedMainTree = this.useSimplifiedMainTreeCheckEdit.Checked;
            webProject.SettingsGeneral.CompressCssFiles = this.compressCssFilesCheckEdit.Checked;
            webProject.SettingsGeneral.CompressJavaScriptFiles = this.compressJavaScriptFilesCheckEdit.Checked;
            webProject.SettingsGeneral.CompressHtmlFiles = this.compressHtmlFilesCheckEdit.Checked;

            webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable = this.writeBomCheckEdit.Checked;
            // EditValue holds one of the WebName strings added in InitiallyFillLists.
            webProject.SettingsGeneral.RawWrittenTextFileEncoding = (string)this.encodingComboBoxEdit.EditValue;
        }

        /// <summary>
        /// Fills the auto-login user list, the template link list and the encoding list from the
        /// project and the platform.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Auto login
            if (webProject.SettingsGeneral.CurrentUser.HasRole(UserRole.Administrator))
            {
                // Only active administrators are offered as auto-login users, and only when the
                // current user is an administrator.
                var users = webProject.UserManager.GetUsersByRole(NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement.UserRole.Administrator, UserRetrieveActiveMode.Active);
                if (users != null)
                {
                    foreach (var user in users)
                    {
                        this.autoLoginUserComboBox.Properties.Items.Add(new WebUserWrapper(user));

                        if (user.SamName == webProject.SettingsGeneral.AutoLogonUserName)
                        {
                            this.autoLoginUserComboBox.SelectedItem = user;
                        }
                    }

                    // If no stored name matched, the first user is preselected so the combo never
                    // starts empty while it has entries.
                    if (this.autoLoginUserComboBox.SelectedItem == null && this.autoLoginUserComboBox.Properties.Items.Count > 0)
                    {
                        this.autoLoginUserComboBox.SelectedIndex = 0;
                    }
                }
            }

            // Templates
            var templateLinks = webProject.SettingsTemplateLink.TemplateLinks;
            // Cleared first so that calling this again does not duplicate the template entries.
            this.templateLinksListView.Items.Clear();
            if (templateLinks != null)
            {
                foreach (var templateLink in templateLinks)
                {
                    this.addTemplateLinkToList(templateLink);
                }
            }

            // Encoding
            var encodings = new List<string>();
            // The common Unicode encodings and the system default go first so they head the list,
            // and the full platform list follows.
            checkAddEncoding(encodings, Encoding.UTF8);
            checkAddEncoding(encodings, Encoding.Unicode);
            checkAddEncoding(encodings, Encoding.UTF32);
            checkAddEncoding(encodings, Encoding.Default);

            foreach (var ei in Encoding.GetEncodings())
            {
                var encoding = ei.GetEncoding();
                // An encoding already added above, such as UTF-8, is skipped here because
                // checkAddEncoding compares by WebName.
                checkAddEncoding(encodings, encoding);
            }

            foreach (var encoding in encodings)
            {
                this.encodingComboBoxEdit.Properties.Items.Add(encoding);
            }
        }

        #region checkAddEncoding
        /// <summary>
        /// Adds the encoding's WebName (for example "utf-8") only if that name is not already in
        /// the collection, keeping the list free of duplicates.
        /// </summary>
        static void checkAddEncoding(ICollection<string> encodings, Encoding encoding)
        {
            if (!encodings.Contains(encoding.WebName))
            {
                encodings.Add(encoding.WebName);
            }
        }
        #endregion
        #endregion

        #region AutoLogin tab events
        /// <summary>
        /// Opens the internal lists and queues dialog modally and disposes it when it closes.
        /// </summary>
        private void buttonOpenInternalQueues_Click(object sender, EventArgs e)
        {
            using (InternalListsAndQueuesForm frm = new InternalListsAndQueuesForm())
            {
                frm.ShowDialog(this);
            }
        }
        #endregion

        #region Main handling events
        /// <summary>
        /// Lists must be filled before FillItemToControls can select items in them; the initialized
        /// flag is set only afterwards so the change events fired during filling do not mark a
        /// rebuild.
        /// </summary>
        private void EditWebSettingsForm_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            this.CenterToParent();

            this.InitiallyFillLists();
            this.FillItemToControls();
            // Lets the tab selector control drive the tab control's pages.
            this.webSettingsTabPageSelectorControl.BindToTabControl(this.tabControl);

            _wasInitialized = true;
            this.PerformUpdateUI();
        }

        private void EditWebSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DesignMode) return;

        }

        /// <summary>
        /// Commits the control values to the project; the template changes were already applied as
        /// they were made.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (DesignMode) return;

            this.FillControlsToItem();
        }
        #endregion

        #region Auto Login events
        /// <summary>
        /// Refreshes enabled states first, then picks the first user whenever auto-login is
        /// switched on.
        /// </summary>
        private void autoLoginUserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (DesignMode) return;

            this.PerformUpdateUI();
            if (this.autoLoginUserCheckBox.Checked)
            {
                this.autoLoginUserComboBox.SelectedIndex = 0;
            }
        }
        #endregion

        #region Template - handling events
        #region templateLinksListView_SelectedIndexChanged
        private void templateLinksListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DesignMode) return;

            this.PerformUpdateUI();
        }
        #endregion

        #region addTemplateLinkToList
        /// <summary>
        /// Wraps the link so the list shows its ToString text, adds it at the end and returns the
        /// new item so callers can select it.
        /// </summary>
        private ImageListBoxItem addTemplateLinkToList(NorvoFen.RuntimeBusinessLogic.TemplateWebbingConnection.WebSettingsTemplateLink templateLink)
        {
            ImageListBoxItem result;
            ImageListBoxItem item = new ImageListBoxItem();
            item.Value = new WebSettingsTemplateLinkWrapper(templateLink);
            result = item;
            this.templateLinksListView.Items.Add(result);
            return result;
        }
        #endregion

        #region buttonNewTemplate_ItemClick
        /// <summary>
        /// Creates a fresh link for the project but adds it to the project and list only if the
        /// edit dialog returns OK; otherwise the new instance is dropped.
        /// </summary>
        private void buttonNewTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            var templateProjectsManager = webProject.TemplateProjectsManager;
            var templateLink = templateProjectsManager.CreateNewTemplateLinkInstance(webProject);
            using (WebSettingsTemplateEditForm frm = new WebSettingsTemplateEditForm())
            {
                frm.Initialize(templateLink);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    webProject.SettingsTemplateLink.AddTemplateLink(templateLink);
                    var item = this.addTemplateLinkToList(templateLink);
                    this.templateLinksListView.SelectedItem = item;

                    this.PerformUpdateUI();
                }
            }
        }
        #endregion

        #region buttonEditTemplate_ItemClick
        /// <summary>
        /// DoUpdateUI enables this button only when an item is selected, so index 0 is present
        /// here.
        /// </summary>
        private void buttonEditTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = ((ImageListBoxItem)this.templateLinksListView.SelectedItems[0]);
            var wrapper = (WebSettingsTemplateLinkWrapper)item.Value;
            var templateLink = wrapper.TemplateLink;
            // The dialog edits a full clone, so cancelling leaves the stored link untouched; on OK
            // the clone's values are copied back into the original object, which stays the same
            // instance held by the project and the list.
            var clonedTemplateLink = (WebSettingsTemplateLink)templateLink.Clone(MainHost.Current.WebProject, OutputInformation.All);
            using (WebSettingsTemplateEditForm frm = new WebSettingsTemplateEditForm())
            {
                frm.Initialize(clonedTemplateLink);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    templateLink.CopyFrom(clonedTemplateLink, OutputInformation.All);

                    this.PerformUpdateUI();
                }
            }
        }
        #endregion

        #region buttonRemoveTemplate_ItemClick
        /// <summary>
        /// Asks for confirmation with No as the default button, then removes the link from the
        /// project and the list.
        /// </summary>
        private void buttonRemoveTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = ((ImageListBoxItem)this.templateLinksListView.SelectedItems[0]);
            if (MainHost.Current.MessageBoxShow(
                this,
                Resources.Str_WebSettingsForm_ConfirmDeleteTemplate,
                RuntimeBaseConfiguration.ApplicationTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                var wrapper = (WebSettingsTemplateLinkWrapper)item.Value;
                webProject.SettingsTemplateLink.RemoveTemplateLink(wrapper.TemplateLink);
                this.templateLinksListView.Items.Remove(item);
                this.PerformUpdateUI();
            }
        }
        #endregion

        #region WebSettingsTemplateLinkWrapper
        /// <summary>
        /// Holds a template link for the list box and supplies its display text.
        /// </summary>
        class WebSettingsTemplateLinkWrapper
        {
            public WebSettingsTemplateLinkWrapper(WebSettingsTemplateLink templateLink)
            {
                this.TemplateLink = templateLink;
            }
            #region TemplateLink
            public WebSettingsTemplateLink TemplateLink
            {
                get;
                private set;
            }
            #endregion

            #region ToString
            /// <summary>
            /// Shows the template project's title, with " *" appended for the primary link; a
            /// primary link titled "Shop" shows as "Shop *".
            /// </summary>
            public override string ToString()
            {
                string title = this.TemplateLink.GetTemplateProject().Settings.Title;

                if (!this.TemplateLink.IsPrimary)
                {
                    return title;
                }

                return String.Format("{0} *", title);
            }
            #endregion
        }
        #endregion

        #endregion

        #region WebUserWrapper
        /// <summary>
        /// Holds a web user for the auto-login combo box and supplies its display text.
        /// </summary>
        class WebUserWrapper
        {
            public WebUserWrapper(WebUser user)
            {
                this.User = user;
            }
            #region User
            public WebUser User
            {
                get;
                private set;
            }
            #endregion

            #region ToString
            public override string ToString()
            {
                // The combo shows NameIntelli, while matching and saving use SamName.
                return this.User.NameIntelli;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Refreshes enabled states so a double click edits only when an item is selected and the
        /// edit button is enabled.
        /// </summary>
        private void templateLinksListView_DoubleClick(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
            if (this.buttonEditTemplate.Enabled)
            {
                this.buttonEditTemplate.PerformClick();
            }
        }

        /// <summary>
        /// Ignored until Load has finished, so values set while filling the controls never raise
        /// the flag.
        /// </summary>
        private void markAsNeedRebuild()
        {
            // When lists have been filled, etc.
            if (_wasInitialized)
            {
                _needsRebuild = true;
            }
        }

        /// <summary>
        /// A different output encoding affects generated files, so a rebuild is flagged.
        /// </summary>
        private void encodingComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DesignMode) return;

            markAsNeedRebuild();
        }

        /// <summary>
        /// Writing or omitting a byte-order mark changes the generated text files, so a rebuild is
        /// flagged.
        /// </summary>
        private void writeBomCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (DesignMode) return;

            markAsNeedRebuild();
        }
    }
}
