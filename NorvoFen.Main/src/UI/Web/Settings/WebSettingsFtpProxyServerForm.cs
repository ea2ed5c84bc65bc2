/*
 * Edits the FTP proxy settings of one WebPublishingServer in a modal dialog. The caller assigns
 * PublishingServer before showing the form. On Load the saved window state is restored, the type
 * combo box is filled with every ProxyType value, and the server's values are copied into the
 * controls. OK runs ValidateContent and copies the controls back into the same server object only
 * when it passes; otherwise the dialog stays open. Cancel never writes to the server, and every
 * close saves the window state.
 */
using System;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBusinessLogic.Code;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities;
using System.Web;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UserInputs;
using MessageBoxExLib;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.ControlEntities;
using NorvoFen.RuntimeGui.AdvancedUI;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Code.Ftp;

namespace NorvoFen.Main.UI.Web.Settings
{
    public partial class WebSettingsFtpProxyServerForm : FormBase
    {
        public WebSettingsFtpProxyServerForm()
        {
            InitializeComponent();
        }

        #region Content

        /// <summary>
        /// synchronizes the items with lists/comboboxes
        /// </summary>

        #region InitiallyFillLists/FillItemToControls/FillControlsToItem

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Adds one entry per enum value, wrapped in DescriptionEnabledEnumInComboBox, in the
            // order GetValues returns them. Wherever the selection is read, the wrapper's Value is
            // cast back to ProxyType.
            foreach (RuntimeBase.Code.Ftp.FtpProxy.ProxyType type in System.Enum.GetValues(typeof(RuntimeBase.Code.Ftp.FtpProxy.ProxyType)))
            {
                ProxyServerTypeComboBox.Items.Add(new DescriptionEnabledEnumInComboBox(type));
            }
            // Preselects the first entry so SelectedItem is not null before FillItemToControls
            // picks the stored type. ValidateContent and FillControlsToItem cast SelectedItem
            // without a null check.
            ProxyServerTypeComboBox.SelectedIndex = 0;
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Reads from _publishingServer, so PublishingServer must be assigned before the form
            // loads, or this throws a NullReferenceException.
            ProxyServerPortTextBox.Text = Convert.ToString(_publishingServer.Port);
            // Needs the items added by InitiallyFillLists, which is why Load calls that method
            // first.
            FormHelper.SelectComboBoxByValue(
                ProxyServerTypeComboBox,
                _publishingServer.ProxyType);
            ProxyServerNameTextBox.Text = _publishingServer.ProxyName;
            ProxyServerPortTextBox.Text = Convert.ToString(_publishingServer.ProxyPort);
            ProxyServerUserNameTextBox.Text = _publishingServer.ProxyUserName;
            ProxyServerPasswordTextBox.Text = _publishingServer.ProxyPassword;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Convert.ToInt32 throws on text that is not a number. This method is therefore called
            // only after ValidateContent has accepted the port text.
            _publishingServer.ProxyType = (RuntimeBase.Code.Ftp.FtpProxy.ProxyType)((DescriptionEnabledEnumInComboBox)ProxyServerTypeComboBox.SelectedItem).Value;
            _publishingServer.ProxyName = ProxyServerNameTextBox.Text;
            _publishingServer.ProxyPort = Convert.ToInt32(ProxyServerPortTextBox.Text);
            _publishingServer.ProxyUserName = ProxyServerUserNameTextBox.Text;
            _publishingServer.ProxyPassword = ProxyServerPasswordTextBox.Text;
        }

        #endregion

        #region Properties
        public WebPublishingServer PublishingServer
        {
            get { return _publishingServer; }
            set { _publishingServer = value; }
        }
        #endregion

        #region ValidateContent
        /// <summary>
        /// Checks run in order and stop at the first failure, so the user sees at most one warning
        /// per OK click. For example, port "abc" reports only the port message, even if the proxy
        /// name is also empty.
        /// </summary>
        private bool ValidateContent()
        {
            bool result = true;

            if (!ConvertHelper.IsInteger(ProxyServerPortTextBox.Text))
            {
                result = false;
                NotifyAboutValidationError(NorvoFen.Main.Properties.Resources.Str_WebSettingsForm_EnterPositivePort);
            }

            // when the proxy type is set ...
            if (result)
            {
                NorvoFen.RuntimeBase.Code.Ftp.FtpProxy.ProxyType proxyType =
                    (NorvoFen.RuntimeBase.Code.Ftp.FtpProxy.ProxyType)((DescriptionEnabledEnumInComboBox)ProxyServerTypeComboBox.SelectedItem).Value;
                if (proxyType != RuntimeBase.Code.Ftp.FtpProxy.ProxyType.None)
                {
                    // Trim makes a name of only spaces count as empty. With ProxyType.None the
                    // name may stay blank.
                    if (ProxyServerNameTextBox.Text.Trim().Length <= 0)
                    {
                        result = false;
                        NotifyAboutValidationError(NorvoFen.Main.Properties.Resources.Str_WebSettingsForm_EnterProxyName);
                    }

                    if (result)
                    {
                        if (!ConvertHelper.IsInteger(ProxyServerPortTextBox.Text))
                        {
                            result = false;
                            NotifyAboutValidationError(NorvoFen.Main.Properties.Resources.Str_WebSettingsForm_EnterPositivePortNumber);
                        }
                    }
                }
            }
            return result;
        }

        private void NotifyAboutValidationError(string message)
        {
            // Shows a modal warning under the application title and returns once the user
            // dismisses it.
            Host.Current.MessageBoxShow(
                this,
                message,
                RuntimeBaseConfiguration.ApplicationTitle,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Warning);
        }
        #endregion
        #endregion
        #region Form Events

        private void WebSettingsFtpProxyServerForm_Load(object sender, EventArgs e)
        {
            PersistanceHelper.RestoreState(this);

            // Runs after RestoreState, so the final position is centered on the parent.
            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();

            UpdateUI();
        }

        private void WebSettingsFtpProxyServerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether Cancel or an accepted OK.
            PersistanceHelper.SaveState(this);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (ValidateContent())
            {
                FillControlsToItem();
            }
            else
            {
                // CmdOK carries DialogResult.OK, which would close the dialog after this handler.
                // Resetting to None keeps it open for correction, and the server object stays
                // unchanged.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            ExecuteHelp();
        }

        #endregion

        #region Declarations

        /// <summary>
        /// The server being edited. It is owned by the caller and changed in place by
        /// FillControlsToItem, so the caller sees the new values without copying them back.
        /// </summary>
        private WebPublishingServer _publishingServer;

        #endregion
    }
}
