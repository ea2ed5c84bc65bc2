/*
 * Asks for the log-on (user name, password, domain) of the proxy server the system uses for the
 * program's web service calls. WebServiceManager always takes the system's proxy and keeps only
 * these credentials, so this dialog edits just them: SetProxySettings fills it from a proxy,
 * WebProxy hands back the proxy with what was entered.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;

namespace NorvoFen.Main.WebAccess
{
    public class ConfigureWebServiceProxyServerForm : DevExpressXtraFormBase
    {
        private readonly MyLabelControl _infoLabel;
        private readonly MyTextEdit _userNameTextBox;
        private readonly MyTextEdit _passwordTextBox;
        private readonly MyTextEdit _domainTextBox;
        private readonly MySimpleButton _okButton;
        private readonly MySimpleButton _cancelButton;

        private IWebProxy _webProxy;

        public ConfigureWebServiceProxyServerForm()
        {
            Text = "Proxy-Server";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(420, 230);

            _infoLabel = new MyLabelControl
            {
                Location = new Point(16, 14),
                AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None,
                Size = new Size(388, 40),
                Text = "Anmeldung am Proxy-Server, über den Ihr System ins Internet geht (leer lassen, wenn keine nötig ist):"
            };
            Controls.Add(_infoLabel);

            _userNameTextBox = addField("Benutzername:", 64);
            _passwordTextBox = addField("Kennwort:", 98);
            _passwordTextBox.Properties.PasswordChar = '●';
            _domainTextBox = addField("Domäne:", 132);

            _okButton = new MySimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(228, 184), Size = new Size(84, 28) };
            _cancelButton = new MySimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(320, 184), Size = new Size(84, 28) };
            Controls.Add(_okButton);
            Controls.Add(_cancelButton);
            AcceptButton = _okButton;
            CancelButton = _cancelButton;

            Load += (s, e) =>
            {
                if (CanCenterToParent && Owner != null)
                    CenterToParent();
                else
                    CenterToScreen();
            };
        }

        /// <summary>Shown on its own (not as part of another dialog); it then gets a taskbar entry.</summary>
        public bool IsStandalone
        {
            get { return ShowInTaskbar; }
            set { ShowInTaskbar = value; }
        }

        /// <summary>Whether the dialog opens centred on its owner instead of the screen.</summary>
        public bool CanCenterToParent { get; set; }

        /// <summary>
        /// The proxy given to SetProxySettings (or the system's), with the entered log-on; no
        /// credentials when the user name is blank.
        /// </summary>
        public IWebProxy WebProxy
        {
            get
            {
                var proxy = _webProxy ?? WebRequest.GetSystemWebProxy();
                proxy.Credentials = _userNameTextBox.Text.Trim().Length > 0
                    ? new NetworkCredential(_userNameTextBox.Text.Trim(), _passwordTextBox.Text, _domainTextBox.Text.Trim())
                    : null;
                return proxy;
            }
        }

        /// <summary>Fills the fields from the proxy's credentials when it has a user name and password.</summary>
        public void SetProxySettings(IWebProxy webProxy)
        {
            _webProxy = webProxy;

            var credential = webProxy?.Credentials as NetworkCredential;
            _userNameTextBox.Text = credential?.UserName ?? string.Empty;
            _passwordTextBox.Text = credential?.Password ?? string.Empty;
            _domainTextBox.Text = credential?.Domain ?? string.Empty;

            PerformUpdateUI();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            base.DoUpdateUI(information);

            // Password and domain mean something only with a user name.
            _passwordTextBox.Enabled = _domainTextBox.Enabled = _userNameTextBox.Text.Trim().Length > 0;
        }

        private MyTextEdit addField(string caption, int top)
        {
            Controls.Add(new MyLabelControl { Text = caption, Location = new Point(16, top + 4) });
            var textBox = new MyTextEdit { Location = new Point(130, top), Size = new Size(274, 26) };
            textBox.TextChanged += (s, e) => PerformUpdateUI();
            Controls.Add(textBox);
            return textBox;
        }
    }
}
