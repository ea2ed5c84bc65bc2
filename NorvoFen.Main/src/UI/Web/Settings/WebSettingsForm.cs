/*
 * Lets the user edit the settings of the current web project, which is read from
 * Host.Current.WebProject each time. On load, InitiallyFillLists fills the user, RSS,
 * publishing-server and template lists, and FillItemToControls then copies the settings into the
 * controls. This order matters because the selections it makes need the list items to exist.
 * Nearly every control event calls UpdateUI, which recomputes all enabled states from the current
 * control values. Only the OK button copies the simple fields back, through FillControlsToItem.
 * Publishing-server, template-link and online-binding actions change webProject.Settings directly,
 * as soon as their sub-dialog is confirmed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Helper;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBase.Code.Caching;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeBusinessLogic.Code.Licensing;
using NorvoFen.RuntimeBusinessLogic.Code.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Code.Templating;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects.Settings;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.UserManagement;
using NorvoFen.RuntimeGui.Code;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Common.IO;
using Ralvenor.EnterpriseLibrary.Data;
using Ralvenor.EnterpriseLibrary.Logging;
using Ralvenor.EnterpriseLibrary.Tools;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.UI.Workflow.Configuration;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.Web.Settings
{
    public partial class WebSettingsForm : FormBase
    {
        /// <summary>
        /// Re-entry guard for useWorkflowCheckBox_CheckedChanged. That handler may set Checked
        /// itself, which raises the same event again while it is still running.
        /// </summary>
        private bool _insideCheckChanged = false;
        /// <summary>
        /// Stays false until webSettingsForm_Load has finished, so the checkbox changes made while
        /// filling the controls never show the workflow confirmation prompt.
        /// </summary>
        private bool _wasInitialized = false;

        /// <summary>
        /// Macro path used in two places: it is one of the log-file history entries, and it is the
        /// value set by the default log-file menu item. Macros are expanded later, through
        /// webProject.CompletePaths.
        /// </summary>
        private static readonly string _defaultLogFilePath =
            @"$(WebProjectFolder)\LogFiles\($(WindowsUserDomainName)#$(WindowsUserName) @ $(WindowsMachineName)) producer-build-publish.log";

        #region Initialization and Destruction

        public WebSettingsForm() {
            InitializeComponent();
        }

        #endregion

        #region Overloads

        /// <summary>
        /// Recomputes all enabled and checked states from the current control values, so it can run
        /// at any time. CmdOK starts as true and is then ANDed with two tests: the trimmed address
        /// must be non-empty and a WebPublishingServer must be selected. For example, an address of
        /// "   " trims to length 0 and disables OK. The edit and delete FTP menu items follow the
        /// same server-selection test.
        /// </summary>
        public override void UpdateUI() {
            base.UpdateUI();

            // Global OK button enabling
            CmdOK.Enabled = true;

            // Draft mode check box is disabled when workflows are disabled.
            if (LicensingManager.Current.HasLicenseCode(LicenseCodes.PageDrafts)) {
                buttonEditWorkflow.Enabled = true;
            } else {
                // Without the PageDrafts license, workflow is forced off and locked. This
                // assignment raises useWorkflowCheckBox_CheckedChanged like any other change of
                // Checked.
                useWorkflowCheckBox.Checked = false;
                useWorkflowCheckBox.Enabled = false;
                buttonEditWorkflow.Enabled = false;
            }

            // Spelling check can only enabled when module is available
            if (LicensingManager.Current.HasLicenseCode(LicenseCodes.SpellChecking)) {
                spellCheckArticlesOnCloseCheckBox.Enabled = true;
            } else {
                spellCheckArticlesOnCloseCheckBox.Enabled = false;
            }

            // Auto-login is disabled when it's not needed
            if (Host.Current.IsDesktopInstallation) {
                // In a desktop installation, auto-login and single-user mode cannot be changed at
                // all, while the extra-menu button is only available here.
                autoLoginUserCheckBox.Enabled = 
                    autoLoginUserComboBox.Enabled = singleUserModeCheckBox.Enabled = label2.Enabled = false;
                buttonConfigureExtraMenu.Enabled = true;
            } else {
                // The checkbox is enabled only when at least one admin user was listed. The next
                // line then makes the combo box follow the checkbox state instead.
                autoLoginUserCheckBox.Enabled =
                    autoLoginUserComboBox.Enabled = autoLoginUserComboBox.Items.Count > 0;
                autoLoginUserComboBox.Enabled = autoLoginUserCheckBox.Checked;
                buttonConfigureExtraMenu.Enabled = false;
            }

            // FTP
            editConfigurationToolStripMenuItem.Enabled = deleteConfigurationToolStripMenuItem.Enabled =
                ftpServerConfigurationComboBox.SelectedItem is WebPublishingServer;

            // Global OK button enabling
            CmdOK.Enabled = CmdOK.Enabled && wwwAddressTextBox.Text.Trim().Length > 0 &&
                            ftpServerConfigurationComboBox.SelectedItem is WebPublishingServer;

            // Protocol file
            string protocolFilePath = webProject.CompletePaths(logFilePathComboBox.Text);
            // The log path is resolved with the same CompletePaths call that
            // openLogFileToolStripMenuItem_Click uses. "Open" is therefore offered only when that
            // exact expanded file exists.
            openLogFileToolStripMenuItem.Enabled = File.Exists(protocolFilePath);
            // Every control in the log group except the checkbox itself follows
            // writeProtocolFileCheckBox. The checkbox must stay usable so the group can be
            // switched back on.
            foreach (Control control in logFileGroupBox.Controls) {
                if (control != writeProtocolFileCheckBox) {
                    control.Enabled = writeProtocolFileCheckBox.Checked;
                }
            }

            // Templates
            buttonEditTemplate.Enabled = buttonRemoveTemplate.Enabled = templateLinksListView.SelectedItems.Count > 0;
            // The primary template link cannot be removed: the remove button is turned off again
            // when the selected link's IsPrimary is set. Editing that link stays allowed.
            if (buttonRemoveTemplate.Enabled) {
                WebSettingsTemplateLink templateLink = (WebSettingsTemplateLink) templateLinksListView.SelectedItems[0].Tag;
                buttonRemoveTemplate.Enabled = !templateLink.IsPrimary;
            }
        }

        /// <summary>
        /// Fills the item lists before any values are selected. webSettingsForm_Load calls it
        /// before FillItemToControls.
        /// </summary>
        public override void InitiallyFillLists() {
            base.InitiallyFillLists();

            #region Auto Login

            // The auto-login list is filled only when the current user is an admin, and it holds
            // only active admin users. For anyone else it stays empty, which disables the
            // auto-login checkbox in a non-desktop installation.
            if (webProject.Settings.CurrentUser.HasRole(UserRole.Admin)) {
                WebUserCollection users = webProject.UserManager.GetUsersByRole(UserRole.Admin, UserRetrieveActiveMode.Active);
                if (users != null) {
                    autoLoginUserComboBox.DisplayMember = "NameIntelli";
                    foreach (WebUser user in users) {
                        autoLoginUserComboBox.Items.Add(user);
                        if (user.SamName == webProject.Settings.AutoLogonUserName) {
                            autoLoginUserComboBox.SelectedItem = user;
                        }
                    }
                    // If no user matches the stored AutoLogonUserName, the first listed admin is
                    // selected, so a selection exists whenever the list is non-empty.
                    if ((autoLoginUserComboBox.SelectedItem == null) && (autoLoginUserComboBox.Items.Count > 0)) {
                        autoLoginUserComboBox.SelectedIndex = 0;
                    }
                }
            }

            #endregion

            #region Further Settings

            // Adds one display-text/value pair per enum member, in enum order. FillItemToControls
            // and FillControlsToItem find the value again through Pair.Second.
            rssGenerationComboBox.Items.Clear();
            foreach (ProjectRssGenerationOption option in Enum.GetValues(typeof (ProjectRssGenerationOption))) {
                rssGenerationComboBox.Items.Add(
                    new Pair<string, ProjectRssGenerationOption>(
                        StringHelper.GetEnumDescription(option),
                        option
                        )
                    );
            }

            #endregion

            #region Ftp

            // Preselects the project's current primary server.
            fillPublishingServerList(webProject.Settings.PrimaryPublishingServer);

            #endregion

            #region Templates

            // Each list item keeps its WebSettingsTemplateLink in Tag. UpdateUI and the edit and
            // remove handlers read the link back from there.
            WebSettingsTemplateLink[] templateLinks = webProject.Settings.TemplateLinks;
            templateLinksListView.Items.Clear();
            if (templateLinks != null) {
                foreach (WebSettingsTemplateLink templateLink in templateLinks) {
                    addTemplateLinkToList(templateLink);
                }
            }

            #endregion
        }

        /// <summary>
        /// Copies the settings into the controls. It depends on InitiallyFillLists having run
        /// first, because the combo-box selections search the items that method added.
        /// </summary>
        public override void FillItemToControls() {
            base.FillItemToControls();

            #region Basic Settings

            wwwAddressTextBox.Text = webProject.Settings.WwwAddress;
            useWorkflowCheckBox.Checked = webProject.Settings.IsWorkflowEnabled;
            enableChangeLogCheckBox.Checked = webProject.Settings.UseChangeLog;
            autoLoginUserCheckBox.Checked = webProject.Settings.UserManagementDisabled;
            singleUserModeCheckBox.Checked = webProject.Settings.IsSingleUserMode;
            // The user match ignores case: string.Compare with ignoreCase true returns 0, so
            // "Admin" matches "admin".
            autoLoginUserComboBox.SelectedIndex = FindListControlIndex(autoLoginUserComboBox, (o =>
                {
                    WebUser user = (WebUser) o;
                    return
                        string.Compare(webProject.Settings.AutoLogonUserName, user.SamName, true) == 0;
                }));
            outputBaseFolderTextBox.Text = webProject.Settings.OutputBaseFolder.FullName;
            localPreviewCommandLineComboBox.Text = webProject.Settings.LocalPreviewFileOrHttpUrl;
            webProjectBaseFolderTextBox.Text = webProject.Settings.BaseFolder.FullName;
            logFilePathComboBox.Text = webProject.Settings.LogFileFolder;
            writeProtocolFileCheckBox.Checked = webProject.Settings.WantWriteLogFile;
            maximumLogFileSizeKBControl.Value = webProject.Settings.LogFileMaxSizeKB;

            // The stored history is loaded first, then the fixed preview and log-file entries are
            // added to it.
            localPreviewCommandLineComboBox.LoadHistory();
            logFilePathComboBox.LoadHistory();
            localPreviewCommandLineComboBox.AddHistoryItem("file:$(WebOutputBaseFolderVirtual)/$(PageRelativeOutputPathVirtual)");
            logFilePathComboBox.AddHistoryItem(_defaultLogFilePath);
            logFilePathComboBox.AddHistoryItem(@"$(PersonalFolder)\$(AppName) - $(WebTitle) - logfile.txt");
            logFilePathComboBox.AddHistoryItem(@"$(PersonalFolder)\$(AppName) - $(WebTitle) - $(Now) - logfile.txt");

            #endregion

            #region Further Settings

            // Index 0 is a fallback for a stored option that has no matching pair. It ensures a
            // selected item always exists, since FillControlsToItem casts SelectedItem without a
            // check.
            rssGenerationComboBox.SelectedIndex = 0;
            foreach (Pair<string, ProjectRssGenerationOption> pair in rssGenerationComboBox.Items) {
                if (pair.Second == webProject.Settings.RssGenerationOption) {
                    rssGenerationComboBox.SelectedItem = pair;
                    break;
                }
            }

            spellCheckArticlesOnCloseCheckBox.Checked = webProject.Settings.SpellCheckArticlesOnClose;
            makeArticlesXhtmlConformCheckBox.Checked = webProject.Settings.MakeArticlesXHtmlConform;
            cleanupArticleTextsHtml.Checked = webProject.Settings.CleanupArticleTextsHtml;
            onlineModulesUserNameTextBox.Text = webProject.Settings.NorvoFenOnlineModulesUserName;
            onlineModulesPasswordTextBox.Text = webProject.Settings.NorvoFenOnlineModulesPassword;

            #endregion
        }

        /// <summary>
        /// Writes the control values back into webProject.Settings. Only cmdOK_Click calls it, and
        /// only after both validations have passed.
        /// </summary>
        public override void FillControlsToItem() {
            base.FillControlsToItem();

            #region Basic Settings

            webProject.Settings.WwwAddress = wwwAddressTextBox.Text.Trim();
            webProject.Settings.IsWorkflowEnabled = useWorkflowCheckBox.Checked;
            webProject.Settings.UseChangeLog = enableChangeLogCheckBox.Checked;
            webProject.Settings.UserManagementDisabled = autoLoginUserCheckBox.Checked;
            webProject.Settings.IsSingleUserMode = singleUserModeCheckBox.Checked;
            // An empty selection, or one that is not a WebUser, stores null as the auto-logon name
            // instead of a user name.
            WebUser user = autoLoginUserComboBox.SelectedItem as WebUser;
            if (DBObjectBase.IsNullOrEmpty(user)) {
                webProject.Settings.AutoLogonUserName = null;
            } else {
                webProject.Settings.AutoLogonUserName = user.SamName;
            }
            // The text is wrapped in a DirectoryInfo as it stands; it is not trimmed and not
            // checked for existence.
            webProject.Settings.OutputBaseFolder = new DirectoryInfo(outputBaseFolderTextBox.Text);
            webProject.Settings.LocalPreviewFileOrHttpUrl = localPreviewCommandLineComboBox.Text;
            webProject.Settings.LogFileFolder = logFilePathComboBox.Text;
            webProject.Settings.WantWriteLogFile = writeProtocolFileCheckBox.Checked;
            webProject.Settings.LogFileMaxSizeKB = (int)maximumLogFileSizeKBControl.Value;

            #endregion

            #region Further Settings

            // Relies on the fallback selection made in FillItemToControls, so the cast always
            // finds a pair.
            Pair<string, ProjectRssGenerationOption> pair = (Pair<string, ProjectRssGenerationOption>)rssGenerationComboBox.SelectedItem;
            webProject.Settings.RssGenerationOption = pair.Second;
            webProject.Settings.SpellCheckArticlesOnClose = spellCheckArticlesOnCloseCheckBox.Checked;
            webProject.Settings.MakeArticlesXHtmlConform = makeArticlesXhtmlConformCheckBox.Checked;
            webProject.Settings.CleanupArticleTextsHtml = cleanupArticleTextsHtml.Checked;
            webProject.Settings.NorvoFenOnlineModulesUserName = onlineModulesUserNameTextBox.Text;
            webProject.Settings.NorvoFenOnlineModulesPassword = onlineModulesPasswordTextBox.Text;

            #endregion
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Read anew on every access, so all handlers work on whatever project the host currently
        /// holds.
        /// </summary>
        private static WebProject webProject {
            get { return Host.Current.WebProject; }
        }

        /// <summary>
        /// Rebuilds the server list from webProject.Settings.PublishingServers and selects the
        /// server whose ID matches the given one. Selecting an item raises
        /// ftpServerConfigurationComboBox_SelectedIndexChanged, which sets that server's IsPrimary.
        /// A null or empty argument leaves nothing selected.
        /// </summary>
        private void fillPublishingServerList(WebPublishingServer publishingServerToSelect) {
            WebPublishingServer[] webPublishingServers = webProject.Settings.PublishingServers;
            ftpServerConfigurationComboBox.Items.Clear();
            ftpServerConfigurationComboBox.DisplayMember = "VisualName";
            foreach (WebPublishingServer item in webPublishingServers) {
                ftpServerConfigurationComboBox.Items.Add(item);
                // Matching by ID rather than by reference lets the caller pass a different object
                // that stands for the same server.
                if (!DBObjectBase.IsNullOrEmpty(publishingServerToSelect) && publishingServerToSelect.ID == item.ID) {
                    ftpServerConfigurationComboBox.SelectedItem = item;
                }
            }
        }

        private ListViewItem addTemplateLinkToList(WebSettingsTemplateLink templateLink) {
            ListViewItem listViewItem = new ListViewItem();
            updateTemplateLinkInList(listViewItem, templateLink);
            templateLinksListView.Items.Add(listViewItem);
            return listViewItem;
        }

        /// <summary>
        /// Used both to create a new list item and to refresh an existing one after editing. It
        /// resets Tag, text and icon each time.
        /// </summary>
        private static void updateTemplateLinkInList(
            ListViewItem item, WebSettingsTemplateLink templateLink) {
            item.Tag = templateLink;
            item.Text = templateLink.TemplateProject.Settings.Title;
            item.ImageKey = "template";
        }

        private void validateContent() {
            if ((!wwwAddressTextBox.Text.Trim().StartsWith("http://")) &&
                (!wwwAddressTextBox.Text.Trim().StartsWith("https://"))) {
                throw new ValidationException(
                    Resources.Str_WebSettingsForm_EnsureHttp);
            }
        }

        /// <summary>
        /// Shows the primary template link in bold and all others in regular type. A new Font is
        /// created only when the current style differs, and a null Font counts as not bold.
        /// </summary>
        private void adjustTemplateListBoldStatus() {
            foreach (ListViewItem item in templateLinksListView.Items) {
                WebSettingsTemplateLink templateLink = (WebSettingsTemplateLink) item.Tag;
                bool primaryTemplateLink = templateLink.IsPrimary;
                if (primaryTemplateLink) {
                    if (item.Font == null || !item.Font.Bold) {
                        item.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
                    }
                } else if (!primaryTemplateLink) {
                    if (item.Font != null && item.Font.Bold) {
                        item.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular);
                    }
                }
            }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// The order is required: state restore, lists, values, tab restore, bold status, column
        /// sizing, UI update. _wasInitialized is set last so that the fill steps above never
        /// trigger the workflow prompt.
        /// </summary>
        private void webSettingsForm_Load(object sender, EventArgs e) {
            PersistanceHelper.RestoreState(this);
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            // The selected tab is restored only in advanced GUI mode, while
            // webSettingsForm_FormClosing saves it in every mode.
            if (RuntimeBaseConfiguration.Current.AdvancedGuiMode) {
                PersistanceHelper.RestoreState(tabControl1);
            }
            adjustTemplateListBoldStatus();
            // Called directly so the column gets its width once at start-up, before any real
            // resize happens.
            templateLinksListView_SizeChanged(null, null);
            UpdateUI();
            _wasInitialized = true;
        }

        /// <summary>
        /// Runs on every close, whether by OK or Cancel. It saves window and tab state and clears
        /// the permission manager's cache through IActivatableCache.
        /// </summary>
        private void webSettingsForm_FormClosing(object sender, FormClosingEventArgs e) {
            PersistanceHelper.SaveState(this);
            PersistanceHelper.SaveState(tabControl1);
            ((IActivatableCache) Host.Current.WebProject.PermissionManager).ClearCache();
        }

        private void cmdHelp_Click(object sender, EventArgs e) {
            ExecuteHelp();
        }

        /// <summary>
        /// CmdOK has DialogResult.OK, so clicking it would close the form. On a ValidationException
        /// the result is reset to None to keep the dialog open, and the exception is then rethrown.
        /// Settings are written only if both checks pass.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e) {
            try {
                validateContent();
                webProject.Settings.Validate();
                FillControlsToItem();
            } catch (ValidationException) {
                DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// The new server exists only in this dialog until the FTP form returns OK. Then it is
        /// added to the settings at once, independent of this dialog's OK or Cancel.
        /// </summary>
        private void buttonNewFtpConfiguration_Click(object sender, EventArgs e) {
            WebPublishingServer webPublishingServer = new WebPublishingServer(webProject);
            using (WebSettingsFtpForm form = new WebSettingsFtpForm()) {
                form.PublishingServer = webPublishingServer;
                if (form.ShowDialog(this) == DialogResult.OK) {
                    webProject.Settings.AddPublishingServer(webPublishingServer);
                    // If the FTP form marked the server as primary, it becomes the settings'
                    // PrimaryPublishingServer.
                    if (webPublishingServer.IsPrimary) {
                        webProject.Settings.PrimaryPublishingServer = webPublishingServer;
                    }
                    fillPublishingServerList(webPublishingServer);
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// UpdateUI runs first so the enabled state of the menu item shows whether a server is
        /// currently selected. That same check guards both the split-button click and the menu
        /// item.
        /// </summary>
        private void buttonEditFtpConfiguration_Click(object sender, EventArgs e) {
            UpdateUI();
            if (editConfigurationToolStripMenuItem.Enabled) {
                WebPublishingServer actualPublishingServer = (WebPublishingServer)ftpServerConfigurationComboBox.SelectedItem;
                // The FTP form edits a clone. The real server is changed through CopyFrom only on
                // OK, so Cancel in the sub-form leaves it as it was.
                WebPublishingServer tempPublishingServer = (WebPublishingServer)actualPublishingServer.Clone();
                using (WebSettingsFtpForm form = new WebSettingsFtpForm()) {
                    form.PublishingServer = tempPublishingServer;
                    if (form.ShowDialog(this) == DialogResult.OK) {
                        actualPublishingServer.CopyFrom(tempPublishingServer);
                        if (actualPublishingServer.IsPrimary) {
                            webProject.Settings.PrimaryPublishingServer = actualPublishingServer;
                        }
                        fillPublishingServerList(actualPublishingServer);
                        UpdateUI();
                    }
                }
            }
        }

        /// <summary>
        /// Deletion is confirmed with No as the default button. It calls Delete on the server and
        /// removes it from the list. After the removal no server is selected, so UpdateUI disables
        /// OK and the edit and delete items.
        /// </summary>
        private void buttonDeleteFtpConfiguration_Click(object sender, EventArgs e) {
            WebPublishingServer publishingServer =
                (WebPublishingServer) ftpServerConfigurationComboBox.SelectedItem;
            if (Host.Current.MessageBoxShow(this,
                Resources.Str_WebSettingsForm_ConfirmDeleteConfiguration,
                RuntimeBaseConfiguration.ApplicationTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                publishingServer.Delete();
                ftpServerConfigurationComboBox.Items.Remove(publishingServer);
                UpdateUI();
            }
        }


        /// <summary>
        /// Same add-on-OK pattern as the FTP servers: the link goes into the settings and the list,
        /// the bold styling is refreshed, and the new item is selected.
        /// </summary>
        private void buttonNewTemplate_Click(object sender, EventArgs e) {
            WebSettingsTemplateLink templateLink = new WebSettingsTemplateLink(webProject.Settings);
            using (WebSettingsTemplateEditForm form = new WebSettingsTemplateEditForm()) {
                form.Initialize(templateLink);
                if (form.ShowDialog(this) == DialogResult.OK) {
                    webProject.Settings.AddTemplateLink(templateLink);
                    ListViewItem item = addTemplateLinkToList(templateLink);
                    adjustTemplateListBoldStatus();
                    item.Selected = true;
                    UpdateUI();
                }
            }
        }

        private void buttonEditTemplate_Click(object sender, EventArgs e) {
            ListViewItem item = templateLinksListView.SelectedItems[0];
            WebSettingsTemplateLink actualTemplateLink = (WebSettingsTemplateLink) item.Tag;
            // The edit form works on a clone, copied back with CopyFrom only on OK. Bold status is
            // refreshed because the edit may change which link is primary.
            WebSettingsTemplateLink tempTemplateLink = (WebSettingsTemplateLink) actualTemplateLink.Clone();
            using (WebSettingsTemplateEditForm form = new WebSettingsTemplateEditForm()) {
                form.Initialize(tempTemplateLink);
                if (form.ShowDialog(this) == DialogResult.OK) {
                    actualTemplateLink.CopyFrom(tempTemplateLink);
                    updateTemplateLinkInList(item, actualTemplateLink);
                    adjustTemplateListBoldStatus();
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Only reachable for a non-primary selection, because UpdateUI disables this button
        /// otherwise.
        /// </summary>
        private void buttonRemoveTemplate_Click(object sender, EventArgs e) {
            ListViewItem item = templateLinksListView.SelectedItems[0];
            if (Host.Current.MessageBoxShow(this,
                Resources.Str_WebSettingsForm_ConfirmDeleteTemplate,
                RuntimeBaseConfiguration.ApplicationTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                webProject.Settings.RemoveTemplateLink(item.Tag as WebSettingsTemplateLink);
                item.Remove();
                adjustTemplateListBoldStatus();
                UpdateUI();
            }
        }

        private void buttonConfigureAdvancedOptions_Click(object sender, EventArgs e) {
            using (AdvancedWebSettingsForm form = new AdvancedWebSettingsForm()) {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Choosing a server in the list sets its IsPrimary flag. This also happens when
        /// fillPublishingServerList selects an item in code.
        /// </summary>
        private void ftpServerConfigurationComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (ftpServerConfigurationComboBox.SelectedItem is WebPublishingServer) {
                WebPublishingServer publishingServer =
                    (WebPublishingServer)ftpServerConfigurationComboBox.SelectedItem;
                publishingServer.IsPrimary = true;
            }
            UpdateUI();
        }

        private void outputBaseFolderTextBox_TextChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void localPreviewCommandLineComboBox_TextUpdate(object sender, EventArgs e) {
            UpdateUI();
        }

        private void localPreviewCommandLineComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void logFilePathComboBox_TextUpdate(object sender, EventArgs e) {
            UpdateUI();
        }

        private void logFilePathComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void templateLinksListView_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        /// <summary>
        /// Gives the single column 99% of the list view's width.
        /// </summary>
        private void templateLinksListView_SizeChanged(object sender, EventArgs e) {
            FormHelper.ResizeListViewColumns(this.templateLinksListView, new double[] {0.99});
        }

        /// <summary>
        /// Refreshes the enabled state first, so a double-click opens the editor only when the edit
        /// button would itself be enabled.
        /// </summary>
        private void templateLinksListView_DoubleClick(object sender, EventArgs e) {
            UpdateUI();
            if (buttonEditTemplate.Enabled) {
                buttonEditTemplate.PerformClick();
            }
        }

        /// <summary>
        /// When auto-login is switched on, the first user in the combo box is selected.
        /// </summary>
        private void autoLoginUserCheckBox_CheckedChanged(object sender, EventArgs e) {
            UpdateUI();
            if (autoLoginUserCheckBox.Checked && autoLoginUserComboBox.Items.Count > 0) {
                autoLoginUserComboBox.SelectedIndex = 0;
            }
        }

        private void wwwAddressTextBox_TextChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void writeProtocolFileCheckBox_CheckedChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Host.Current.ExecuteOnlineCommand("InfoTroubleShootingFtpIssues");

        }

        private void buttonEditRule_Click(object sender, EventArgs e) {
            using (WaitCursor wc = new WaitCursor(this))
            using (WorkflowInstancesForm form = new WorkflowInstancesForm()) {
                form.ShowDialog(this);
                UpdateUI();
            }
        }

        /// <summary>
        /// The guard stops the nested CheckedChanged raised by resetting Checked to true from
        /// running this logic a second time. The prompt appears only when the box is unchecked
        /// after loading; answering No checks it again.
        /// </summary>
        private void useWorkflowCheckBox_CheckedChanged(object sender, EventArgs e) {
            if (!_insideCheckChanged) {
                _insideCheckChanged = true;
                try {
                    if (_wasInitialized && !useWorkflowCheckBox.Checked) {
                        if (Host.Current.MessageBoxShow(this,
                                                        Resources.
                                                            SR_WebSettingsForm_useWorkflowCheckBox_CheckedChanged_Confirm,
                                                        RuntimeBaseConfiguration.ApplicationTitle,
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button2) == DialogResult.No)
                            useWorkflowCheckBox.Checked = true;
                    }
                } finally {
                    // Cleared in finally so that an exception from the message box cannot leave
                    // the handler disabled for the rest of the form's life.
                    _insideCheckChanged = false;
                }
                // Runs only in the outer call, once the final checked state is settled.
                UpdateUI();
            }
        }

        /// <summary>
        /// The three browse buttons below share one pattern: each shows its own context menu just
        /// under its bottom-left corner, at point (0, Height).
        /// </summary>
        private void buttonBrowseImageAssetEditor_Click(object sender, EventArgs e) {
            Button control = (Button) sender;
            control.ContextMenuStrip.Show(control, new System.Drawing.Point(0, control.Height));
        }

        private void button1_Click(object sender, EventArgs e) {
            Button control = (Button)sender;
            control.ContextMenuStrip.Show(control, new System.Drawing.Point(0, control.Height));
        }

        private void button2_Click(object sender, EventArgs e) {
            Button control = (Button)sender;
            control.ContextMenuStrip.Show(control, new System.Drawing.Point(0, control.Height));
        }

        private void browseToolStripMenuItem_Click(object sender, EventArgs e) {
            using(FolderBrowserDialog dialog = new FolderBrowserDialog()) {
                dialog.SelectedPath = outputBaseFolderTextBox.Text;
                dialog.ShowNewFolderButton = true;
                dialog.Description = Resources.Str_WebSettingsForm_BrowserDescription;

                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    outputBaseFolderTextBox.Text = dialog.SelectedPath;
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Sets the output folder to a sibling of the web folder named by a resource string. The
        /// text "..\" plus that name is resolved against WebFolder, the folder is created if
        /// needed, and the absolute path is shown.
        /// </summary>
        private void defaultToolStripMenuItem_Click(object sender, EventArgs e) {
            outputBaseFolderTextBox.Text = string.Format(@"..\{0}",
                    (Resources.Str_WebSettingsForm_defaultToolStripMenuItemClick_Output));
            outputBaseFolderTextBox.Text = PathHelper.GetAbsolutePath(
                outputBaseFolderTextBox.Text, webProject.Settings.WebFolder.FullName);
            DirectoryInfo folder = new DirectoryInfo(outputBaseFolderTextBox.Text);
            ProducerFileHelper.CheckCreateFolder(folder);
            UpdateUI();
        }

        /// <summary>
        /// The macro browser starts from the current preview text in the PageLocalPreview category.
        /// The combo box is changed only on OK.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e) {
            using(BrowseFileMacrosForm form = new BrowseFileMacrosForm()) {
                form.Initialize(localPreviewCommandLineComboBox.Text, MacroCategory.PageLocalPreview, false);
                if (form.ShowDialog(this) == DialogResult.OK) {
                    localPreviewCommandLineComboBox.Text = form.Path;
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// The same macro string that FillItemToControls adds to the preview history.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e) {
            localPreviewCommandLineComboBox.Text = "file:$(WebOutputBaseFolderVirtual)/$(PageRelativeOutputPathVirtual)";
            UpdateUI();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e) {
            Host.Current.ShellExecute(webProject.Settings.BaseFolder.FullName);
        }

        /// <summary>
        /// Macros in the output path are expanded before the folder is opened with the shell.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e) {
            Host.Current.ShellExecute(LogCentral.ExpandFilePathMacros(outputBaseFolderTextBox.Text.Trim()));
        }

        /// <summary>
        /// After OK, the global attributes control is refilled so it shows the current state.
        /// </summary>
        private void buttonFurtherWebsiteSettings_Click(object sender, EventArgs e) {
            using(ConfigureFurtherWebsiteSettingsForm form = new ConfigureFurtherWebsiteSettingsForm())
            if (form.ShowDialog(this) == DialogResult.OK) {
                globalAttributesControl.Refill();
            }
        }

        private void browseLogFileToolStripMenuItem_Click(object sender, EventArgs e) {
            using (BrowseFileMacrosForm form = new BrowseFileMacrosForm()) {
                form.Initialize(logFilePathComboBox.Text, MacroCategory.LogFile, false);
                if (form.ShowDialog(this) == DialogResult.OK) {
                    logFilePathComboBox.Text = form.Path;
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Opens the log file at the same CompletePaths-expanded path that UpdateUI checks with
        /// File.Exists.
        /// </summary>
        private void openLogFileToolStripMenuItem_Click(object sender, EventArgs e) {
            string protocolFilePath = webProject.CompletePaths(logFilePathComboBox.Text);
            Host.Current.ShellExecute(protocolFilePath);
        }

        private void defaultLogFileToolStripMenuItem_Click(object sender, EventArgs e) {
            logFilePathComboBox.Text = _defaultLogFilePath;
            UpdateUI();
        }

        private void buttonSelectLogFile_Click(object sender, EventArgs e) {
            Button control = (Button)sender;
            control.ContextMenuStrip.Show(control, new System.Drawing.Point(0, control.Height));
        }

        private void buttonConfigureExtraMenu_Click(object sender, EventArgs e) {
            using(ConfigureExtraMenuForm form = new ConfigureExtraMenuForm()) {
                if (form.ShowDialog(this) == DialogResult.OK)
                    globalAttributesControl.Refill();
            }
        }

        /// <summary>
        /// The online-module bindings are reset in the settings at once. The text boxes are cleared
        /// too, so that OK writes back empty credentials instead of the old ones.
        /// </summary>
        private void buttonResetOnlineModulesSettings_Click(object sender, EventArgs e) {
            WebProjectSettings settings = Host.Current.WebProject.Settings;
            settings.ResetOnlineModuleBindings();
            onlineModulesUserNameTextBox.Text = null;
            onlineModulesPasswordTextBox.Text = null;
            UpdateUI();
        }

        private void rssFeedInfoLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Host.Current.ExecuteOnlineCommand("InfoRssFeed");
        }

        private void manageOnlineLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Host.Current.ExecuteOnlineCommand("ZpomManageOnline");
        }

        private void onlineModulesUserNameTextBox_TextChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        #endregion

        private void onlineModulesPasswordTextBox_TextChanged(object sender, EventArgs e) {
            UpdateUI();
        }
    }
}
