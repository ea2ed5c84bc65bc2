/*
 * Lets the user set the site address and a target folder for file-copy publishing, optionally with
 * another account's credentials, and test that target. Initialize loads the PublishingServer and
 * WwwAddressHolder values into the controls, and the host wizard then calls ValidateContent and
 * FillControlsToItem to write trimmed edits back. storeToPublishingServerObject is the single path
 * from the controls to a WebPublishingServer, used both for saving and for the test copy.
 * DoUpdateUI keeps button and field enabling in step with the folder text and the account check
 * box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZetaLongPaths;
using Ralvenor.EnterpriseLibrary.Common.IO;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
    {
    public partial class WSPConnectionDetailsFileCopyPage : DevExpressXtraUserControlBase, IWspWizardPageContent
        {
        /// <summary>
        /// Assigned through PublishingServer and read unguarded by FillItemToControls and
        /// storeToPublishingServerObject, so it must be set before Initialize or
        /// FillControlsToItem.
        /// </summary>
        private WebPublishingServer _currentPublishingServer;
        /// <summary>
        /// Set only by the test button and never reset here, so it stays true for the life of the
        /// page.
        /// </summary>
        private bool _testPerformed;
        private bool _testFailed;

        public WSPConnectionDetailsFileCopyPage()
            {
            InitializeComponent();
            }

        /// <summary>
        /// Whitespace-only folder text counts as empty, so "   " leaves the test button disabled;
        /// the three credential boxes are editable only while the check box is ticked.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
            {
            if (!DesignMode && !MainHost.Current.IsExiting
                && UuiController.ShouldProcess(information))
                {
                base.DoUpdateUI(information);

                buttonTestConnection.Enabled = textBoxFolder.Text.Trim().Length > 0;
                textBoxUserName.Enabled = checkEditUseOtherUserAccount.Checked;
                textBoxPassword.Enabled = checkEditUseOtherUserAccount.Checked;
                textBoxDomain.Enabled = checkEditUseOtherUserAccount.Checked;
                }
            }

        /// <summary>
        /// PublishingServer and WwwAddressHolder must already be assigned, or FillItemToControls
        /// throws.
        /// </summary>
        public void Initialize()
            {
            FillItemToControls();
            PerformUpdateUI();

            textBoxFolder.Focus();
            }

        public override void FillItemToControls()
            {
            if (!DesignMode)
                {
                base.FillItemToControls();

                wwwAddressTextBox.Text = WwwHelper.MakeDisplayableWwwAddress(WwwAddressHolder.WwwAddress);
                textBoxFolder.Text = _currentPublishingServer.ServerFolder;
                // An empty stored UserName leaves the check box and credential boxes as they were,
                // rather than clearing them.
                if (!string.IsNullOrEmpty(_currentPublishingServer.UserName))
                    {
                    checkEditUseOtherUserAccount.Checked = true;
                    textBoxUserName.Text = _currentPublishingServer.UserName;
                    textBoxPassword.Text = _currentPublishingServer.Password;
                    textBoxDomain.Text = _currentPublishingServer.Domain;
                    }
                }
            }

        public override void FillControlsToItem()
            {
            base.FillControlsToItem();

            WwwAddressHolder.WwwAddress = WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim());
            storeToPublishingServerObject(_currentPublishingServer);
            }

        /// <summary>
        /// Both checks always run, so a bad address and an empty folder show two message boxes one
        /// after the other; the result is true only if both pass.
        /// </summary>
        public bool ValidateContent()
            {
            bool wwwResult = true;
            if (!WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim()))
                {
                wwwResult = false;
                notifyAboutValidationError(Resources.Str_WebSettingsForm_EnsureHttp);
                }

            bool folderResult = true;
            if (string.IsNullOrEmpty(textBoxFolder.Text.Trim()))
                {
                folderResult = false;
                notifyAboutValidationError(Resources.SR_WSPConnectionDetailsFileCopyPage_PleaseEnterDestinationFolder);
                }

            return wwwResult && folderResult;
            }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebPublishingServer PublishingServer
            {
            get { return _currentPublishingServer; }
            set { _currentPublishingServer = value; }
            }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWwwAddressHolder WwwAddressHolder { get; set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WasTestPerformed
            {
            get { return _testPerformed; }
            }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TestFailed
            {
            // The setter lets the caller reset or override the result of the last connection test.
            get { return _testFailed; }
            set { _testFailed = value; }
            }

        private void buttonFindFolder_Click(object sender, EventArgs e)
            {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                dlg.Description = Resources.SR_WSPConnectionDetailsFileCopyPage_ChoosePublishingDestination;
                dlg.ShowNewFolderButton = true;
                // The dialog starts at the typed folder only if that directory exists; otherwise
                // it opens at its default location.
                if (!string.IsNullOrEmpty(textBoxFolder.Text.Trim()) && ZlpIOHelper.DirectoryExists(textBoxFolder.Text.Trim()))
                    {
                    dlg.SelectedPath = textBoxFolder.Text.Trim();
                    }

                if (dlg.ShowDialog() == DialogResult.OK)
                    {
                    textBoxFolder.Text = dlg.SelectedPath;
                    }
                }
            }

        private void checkEditUseOtherUserAccount_CheckedChanged(object sender, EventArgs e)
            {
            if (!DesignMode)
                {
                // Clearing the boxes on uncheck means storeToPublishingServerObject then writes
                // empty credentials, and a later FillItemToControls reads the empty UserName as
                // "no other account".
                if (!checkEditUseOtherUserAccount.Checked)
                    {
                    textBoxUserName.Text = string.Empty;
                    textBoxPassword.Text = string.Empty;
                    textBoxDomain.Text = string.Empty;
                    }
                PerformUpdateUI();
                }
            }

        private void buttonTestConnection_Click(object sender, EventArgs e)
            {
            using (TestConnectionForm testDialog = new TestConnectionForm())
                {
                // A separate server object is tested, so the current edits are checked without
                // changing _currentPublishingServer until FillControlsToItem runs.
                WebPublishingServer testPublishingServer = new WebPublishingServer(MainHost.Current.WebProject);
                storeToPublishingServerObject(testPublishingServer);
                testDialog.Initialize(testPublishingServer);
                testDialog.ShowDialog(this);

                _testFailed = testDialog.TestFailed;
                }

            // Marked after the dialog closes whatever its outcome; the pass or fail result is kept
            // separately in _testFailed.
            _testPerformed = true;
            }

        private void textBoxFolder_TextChanged(object sender, EventArgs e)
            {
            if (!DesignMode)
                {
                PerformUpdateUI();
                }
            }

        private void WSPConnectionDetailsFileCopyPage_VisibleChanged(object sender, EventArgs e)
            {
            if (!DesignMode)
                {
                textBoxFolder.Focus();
                }
            }

        private void storeToPublishingServerObject(WebPublishingServer publishingServer)
            {
            // When publishingServer is _currentPublishingServer this assignment leaves it
            // unchanged; for the test copy it carries over the protocol, which this page has no
            // control for.
            publishingServer.WebPublishingProtocol = _currentPublishingServer.WebPublishingProtocol;
            string folder = textBoxFolder.Text.Trim();
            // ServerName is derived from the trimmed folder, so it and ServerFolder always come
            // from the same text, for example "  D:\Site " stored as "D:\Site" in both calls.
            publishingServer.ServerName = PathHelper.GetDriveOrShare(folder);
            publishingServer.ServerFolder = folder;
            publishingServer.UserName = textBoxUserName.Text.Trim();
            publishingServer.Password = textBoxPassword.Text.Trim();
            publishingServer.Domain = textBoxDomain.Text.Trim();
            }

        private void notifyAboutValidationError(string message)
            {
            MainHost.Current.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        private void wwwAddressTextBox_EditValueChanged(object sender, EventArgs e)
            {
            // The link is shown only while the typed address passes the same check that
            // ValidateContent applies.
            testUrlHyperLinkControl.Visible = WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim());
            }

        private void testUrlHyperLinkControl_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
            {
            // Marking the event handled stops the control's own link handling, so only the address
            // converted by MakeRealWwwAddress is opened.
            e.Handled = true;
            MainHost.Current.ShellExecute(WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim()));
            }
        }
    }
