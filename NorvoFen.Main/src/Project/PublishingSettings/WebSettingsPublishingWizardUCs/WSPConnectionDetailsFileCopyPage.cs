/*
 * File copy settings of the publishing wizard: the folder (on this machine or in the network)
 * that receives the website, and optionally another Windows account to write it with.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    /// <summary>
    /// FillItemToControls loads PublishingServer and WwwAddressHolder into the boxes,
    /// ValidateContent checks the folder and user name, and FillControlsToItem writes the values
    /// back as a file-copy target.
    /// </summary>
    public class WSPConnectionDetailsFileCopyPage : DevExpressXtraUserControlBase, IWspWizardPageContent
    {
        private MyTextEdit wwwAddressTextBox;
        private MyButtonEdit buttonEditServerFolder;
        private MyCheckEdit checkEditUseOtherUserAccount;
        private MyTextEdit textBoxUserName;
        private MyTextEdit textBoxPassword;
        private MyTextEdit textBoxDomain;

        public WSPConnectionDetailsFileCopyPage()
        {
            InitializeComponent();
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebPublishingServer PublishingServer { get; set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }

        public void Initialize()
        {
            // This page has no lists to fill, so it goes straight to loading, updating and
            // focusing.
            FillItemToControls();
            PerformUpdateUI();
            buttonEditServerFolder.Focus();
        }

        public bool OnWantNext()
        {
            return true;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            // The three account fields are enabled only while the other-account box is checked.
            textBoxUserName.Enabled = textBoxPassword.Enabled = textBoxDomain.Enabled = checkEditUseOtherUserAccount.Checked;
        }

        public override void FillItemToControls()
        {
            if (DesignModeHelper.IsDesignMode || PublishingServer == null) return;
            base.FillItemToControls();
            // With no address holder, null is passed to MakeDisplayableWwwAddress.
            wwwAddressTextBox.Text = WwwHelper.MakeDisplayableWwwAddress(((IWspWizardPageContent)this).WwwAddressHolder?.WwwAddress);
            buttonEditServerFolder.Text = PublishingServer.ServerFolder;
            // No separate flag is stored. The box is checked exactly when a user name is stored,
            // so an account with an empty user name loads as unchecked.
            checkEditUseOtherUserAccount.Checked = !string.IsNullOrEmpty(PublishingServer.UserName);
            textBoxUserName.Text = PublishingServer.UserName;
            textBoxPassword.Text = PublishingServer.Password;
            textBoxDomain.Text = PublishingServer.Domain;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            var holder = ((IWspWizardPageContent)this).WwwAddressHolder;
            // The web address is written back only when a holder is set.
            if (holder != null) holder.WwwAddress = WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim());
            // The protocol is fixed to FileCopy, and ServerName is cleared because only the folder
            // is used.
            PublishingServer.WebPublishingProtocol = WebPublishingProtocolType.FileCopy;
            PublishingServer.ServerName = null;
            PublishingServer.ServerFolder = buttonEditServerFolder.Text.Trim();
            var other = checkEditUseOtherUserAccount.Checked;
            // Unchecked, all three account fields are set to null, so the next load shows the box
            // unchecked. The password is kept untrimmed.
            PublishingServer.UserName = other ? textBoxUserName.Text.Trim() : null;
            PublishingServer.Password = other ? textBoxPassword.Text : null;
            PublishingServer.Domain = other ? textBoxDomain.Text.Trim() : null;
        }

        public bool ValidateContent()
        {
            // The folder must not be blank, but its existence is not checked. The password and
            // domain are optional.
            if (buttonEditServerFolder.Text.Trim().Length == 0)
            {
                return notify("Bitte geben Sie den Ordner an, in den die Website kopiert wird.", buttonEditServerFolder);
            }
            if (checkEditUseOtherUserAccount.Checked && textBoxUserName.Text.Trim().Length == 0)
            {
                return notify("Bitte geben Sie den Benutzernamen ein.", textBoxUserName);
            }
            return true;
        }

        private bool notify(string message, Control control)
        {
            MainHost.Instance.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            control.Focus();
            return false;
        }

        private void buttonEditServerFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog starts at the current folder. Cancelling keeps the typed text.
            using (var dialog = new FolderBrowserDialog { Description = "Ordner für die Website wählen", SelectedPath = buttonEditServerFolder.Text.Trim() })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    buttonEditServerFolder.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The password box masks its input, and the account checkbox refreshes field enabling on
        /// each change.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            var rows = new WspPageRows(this);
            wwwAddressTextBox = rows.Add("Web-Adresse:", new MyTextEdit { Name = "wwwAddressTextBox" });
            buttonEditServerFolder = rows.Add("Zielordner:", new MyButtonEdit { Name = "buttonEditServerFolder" });
            checkEditUseOtherUserAccount = rows.AddFull(new MyCheckEdit { Name = "checkEditUseOtherUserAccount", Text = "Mit einem anderen Windows-Benutzer kopieren" });
            textBoxUserName = rows.Add("Benutzername:", new MyTextEdit { Name = "textBoxUserName" });
            textBoxPassword = rows.Add("Kennwort:", new MyTextEdit { Name = "textBoxPassword" });
            textBoxPassword.Properties.UseSystemPasswordChar = true;
            textBoxDomain = rows.Add("Domäne:", new MyTextEdit { Name = "textBoxDomain" });
            checkEditUseOtherUserAccount.CheckedChanged += (s, e) => PerformUpdateUI(null);
            buttonEditServerFolder.ButtonClick += buttonEditServerFolder_ButtonClick;
            Name = "WSPConnectionDetailsFileCopyPage";
            Size = new System.Drawing.Size(463, 337);
            ResumeLayout(false);
        }
    }
}
