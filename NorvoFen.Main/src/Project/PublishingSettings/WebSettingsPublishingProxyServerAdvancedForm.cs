/*
 * The proxy server a publishing server is reached through: its type, name, port and the
 * account to log on to it. OK writes the values into PublishingServer.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SyvaZa.Runtime.Proxy;

namespace NorvoFen.Main.Project.PublishingSettings
{
    /// <summary>
    /// Edits the proxy settings of a WebPublishingServer in a modal dialog. The caller sets
    /// PublishingServer before showing it, and OnLoad copies its proxy values into the fields. OK
    /// checks the fields, writes them back and closes with DialogResult.OK. Values reach the server
    /// only in buttonOK_Click, so Cancel leaves it unchanged.
    /// </summary>
    public class WebSettingsPublishingProxyServerAdvancedForm : DevExpressXtraFormBase
    {
        private MyPanelControl panelControl;
        private MyComboBoxEdit comboBoxProxyServerType;
        private MyTextEdit textBoxServerName;
        private MyTextEdit textBoxServerPort;
        private MyTextEdit textBoxUserName;
        private MyTextEdit textBoxPassword;
        private FormBottomPanel formBottomPanel;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;

        public WebSettingsPublishingProxyServerAdvancedForm()
        {
            InitializeComponent();
            // The items are the enum values themselves, so SelectedItem can be set and read
            // directly as a ProxyType. Index 0, the first declared value, stays selected when no
            // server is loaded.
            foreach (ProxyType type in Enum.GetValues(typeof(ProxyType)))
            {
                comboBoxProxyServerType.Properties.Items.Add(type);
            }
            comboBoxProxyServerType.SelectedIndex = 0;
        }

        public WebPublishingServer PublishingServer { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without a server, the fields keep their defaults from the constructor.
            if (PublishingServer == null) return;
            comboBoxProxyServerType.SelectedItem = PublishingServer.ProxyType;
            textBoxServerName.Text = PublishingServer.ProxyName;
            // A port of 0 or less shows as an empty field instead of a number.
            textBoxServerPort.Text = PublishingServer.ProxyPort > 0 ? PublishingServer.ProxyPort.ToString(CultureInfo.InvariantCulture) : string.Empty;
            textBoxUserName.Text = PublishingServer.ProxyUserName;
            textBoxPassword.Text = PublishingServer.ProxyPassword;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A selection that is not a ProxyType is read as ProxyType.None.
            var type = comboBoxProxyServerType.SelectedItem is ProxyType t ? t : ProxyType.None;
            var port = 0;
            // Name and port are required only for a type other than None. With None, the port
            // stays 0 and the name is saved as typed, even if empty.
            if (type != ProxyType.None)
            {
                if (textBoxServerName.Text.Trim().Length == 0)
                {
                    notify("Bitte geben Sie den Namen des Proxy-Servers ein.", textBoxServerName);
                    return;
                }
                // The port must parse as a whole number from 1 to 65535. For example, "8080"
                // passes, while "0", "70000" or "abc" show the message and focus the port field.
                if (!int.TryParse(textBoxServerPort.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out port) || port < 1 || port > 65535)
                {
                    notify("Bitte geben Sie als Port eine Zahl von 1 bis 65535 ein.", textBoxServerPort);
                    return;
                }
            }

            PublishingServer.ProxyType = type;
            // UseProxy follows from the type, so choosing None also switches the proxy off.
            PublishingServer.UseProxy = type != ProxyType.None;
            PublishingServer.ProxyName = textBoxServerName.Text.Trim();
            PublishingServer.ProxyPort = port;
            PublishingServer.ProxyUserName = textBoxUserName.Text.Trim();
            // Unlike the other values, the password is not trimmed, so leading or trailing spaces
            // stay part of it.
            PublishingServer.ProxyPassword = textBoxPassword.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Shows a warning with the application title, then focuses the field to correct. The
        /// caller returns right after, so the dialog stays open.
        /// </summary>
        private void notify(string message, Control control)
        {
            MainHost.Instance.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            control.Focus();
        }

        private void InitializeComponent()
        {
            panelControl = new MyPanelControl();
            formBottomPanel = new FormBottomPanel();
            buttonOK = new MySimpleButton();
            buttonCancel = new MySimpleButton();
            SuspendLayout();
            panelControl.Dock = DockStyle.Fill;
            panelControl.Padding = new Padding(12);
            var rows = new WspPageRows(panelControl);
            comboBoxProxyServerType = rows.Add("Proxy-Typ:", new MyComboBoxEdit { Name = "comboBoxProxyServerType" }, 160);
            textBoxServerName = rows.Add("Proxy-Server:", new MyTextEdit { Name = "textBoxServerName" });
            textBoxServerPort = rows.Add("Port:", new MyTextEdit { Name = "textBoxServerPort" }, 80);
            textBoxUserName = rows.Add("Benutzername:", new MyTextEdit { Name = "textBoxUserName" });
            textBoxPassword = rows.Add("Kennwort:", new MyTextEdit { Name = "textBoxPassword" });
            textBoxPassword.Properties.UseSystemPasswordChar = true;
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.Location = new Point(232, 12);
            buttonOK.Size = new Size(100, 30);
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(340, 12);
            buttonCancel.Size = new Size(100, 30);
            buttonCancel.Text = "Abbrechen";
            // Sized first: an anchored button keeps its distance from the edge of this size, not of the panel's default 200x100.
            formBottomPanel.Size = new Size(454, 54);
            formBottomPanel.Controls.Add(buttonOK);
            formBottomPanel.Controls.Add(buttonCancel);
            formBottomPanel.Dock = DockStyle.Bottom;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(454, 250);
            Controls.Add(panelControl);
            Controls.Add(formBottomPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WebSettingsPublishingProxyServerAdvancedForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Proxy-Server";
            ResumeLayout(false);
        }
    }
}
