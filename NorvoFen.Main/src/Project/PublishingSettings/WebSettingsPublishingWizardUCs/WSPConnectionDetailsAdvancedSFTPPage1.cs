/*
 * Advanced SFTP settings of the publishing wizard: port, a key file instead of the password
 * (told to the wizard through SftpCertificateCheckChanged), compression and a proxy server.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SyvaZa.Runtime.Protocols.SftpProtocol;
using SyvaZa.Runtime.Proxy;
using ZetaLongPaths;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    /// <summary>
    /// FillItemToControls loads PublishingServer and its SftpSshSettings into the controls, and
    /// FillControlsToItem writes them back. ValidateContent checks the port, the key file and the
    /// proxy name.
    /// </summary>
    public class WSPConnectionDetailsAdvancedSFTPPage1 : DevExpressXtraUserControlBase, IWspWizardPageContent
    {
        /// <summary>
        /// Carries the new state of the key-file checkbox to subscribers of
        /// SftpCertificateCheckChanged.
        /// </summary>
        public sealed class SftpCertificateCheckChangedEventArgs : EventArgs
        {
            public SftpCertificateCheckChangedEventArgs(bool useCertificate)
            {
                UseCertificate = useCertificate;
            }

            public bool UseCertificate { get; }
        }

        private MyTextEdit textEditServerPort;
        private MyCheckEdit checkEditUseCertificate;
        private MyButtonEdit buttonEditKeyFilePath;
        private MyTextEdit textEditKeyFilePassphrase;
        private MyCheckEdit checkEditUseCompression;
        private MyCheckEdit checkEditUseProxyServer;
        private MyComboBoxEdit comboBoxProxyServerType;
        private MyTextEdit textEditProxyServerName;
        private MyTextEdit textEditProxyServerPort;

        public WSPConnectionDetailsAdvancedSFTPPage1()
        {
            InitializeComponent();
        }

        /// <summary>Raised when the user switches between password and key file.</summary>
        public event EventHandler<SftpCertificateCheckChangedEventArgs> SftpCertificateCheckChanged;

        /// <summary>
        /// FillItemToControls returns early when this is null. FillControlsToItem dereferences it
        /// without a check.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebPublishingServer PublishingServer { get; set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }

        public void Initialize()
        {
            // The proxy types must be in the list before FillItemToControls selects one.
            // PerformUpdateUI runs last, so field enabling follows the loaded checkboxes.
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI();
            textEditServerPort.Focus();
        }

        public bool OnWantNext()
        {
            // Never blocks moving on. All checks are in ValidateContent.
            return true;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            // The key-file path and passphrase are enabled only with the key-file box checked. The
            // proxy fields are enabled only with the proxy box checked.
            buttonEditKeyFilePath.Enabled = textEditKeyFilePassphrase.Enabled = checkEditUseCertificate.Checked;
            comboBoxProxyServerType.Enabled = textEditProxyServerName.Enabled = textEditProxyServerPort.Enabled = checkEditUseProxyServer.Checked;
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // Clearing first keeps repeated calls from adding each enum value twice. The items are
            // the ProxyType values themselves, which FillControlsToItem reads back with a type
            // pattern.
            comboBoxProxyServerType.Properties.Items.Clear();
            foreach (ProxyType type in Enum.GetValues(typeof(ProxyType)))
            {
                comboBoxProxyServerType.Properties.Items.Add(type);
            }
        }

        public override void FillItemToControls()
        {
            if (DesignModeHelper.IsDesignMode || PublishingServer == null) return;
            base.FillItemToControls();
            // With no stored settings, an empty object is used for reading only. It is not
            // attached to the server here.
            var ssh = PublishingServer.SftpSshSettings ?? new SftpSshSettings();
            // A stored port of 0 or less is shown as 22. Example: Port 0 shows "22", Port 2222
            // shows "2222".
            textEditServerPort.Text = (PublishingServer.Port > 0 ? PublishingServer.Port : 22).ToString(CultureInfo.InvariantCulture);
            checkEditUseCertificate.Checked = ssh.UseCertificate();
            // When no path is stored, the box shows the name of the stored key content.
            // FillControlsToItem and ValidateContent recognise that name and do not re-read a
            // file.
            buttonEditKeyFilePath.Text = ssh.KeyFilePath ?? ssh.KeyFileContentName;
            textEditKeyFilePassphrase.Text = ssh.KeyFilePassphrase;
            checkEditUseCompression.Checked = PublishingServer.UseCompression;
            checkEditUseProxyServer.Checked = PublishingServer.UseProxy;
            comboBoxProxyServerType.SelectedItem = PublishingServer.ProxyType;
            textEditProxyServerName.Text = PublishingServer.ProxyName;
            // A proxy port of 0 shows an empty box, and FillControlsToItem turns an empty box back
            // into 0.
            textEditProxyServerPort.Text = PublishingServer.ProxyPort > 0 ? PublishingServer.ProxyPort.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // int.Parse throws on text that is not a number. ValidateContent rejects such text.
            PublishingServer.Port = int.Parse(textEditServerPort.Text.Trim(), CultureInfo.InvariantCulture);
            // Missing settings are created and attached, so the assignments below always reach the
            // server.
            var ssh = PublishingServer.SftpSshSettings ?? (PublishingServer.SftpSshSettings = new SftpSshSettings());
            if (checkEditUseCertificate.Checked)
            {
                var keyFile = buttonEditKeyFilePath.Text.Trim();
                // The file is read only when the box text differs, by ordinal comparison, from the
                // stored content name. Example: content name "id_rsa" with "id_rsa" in the box
                // keeps the stored key.
                if (!string.Equals(keyFile, ssh.KeyFileContentName, StringComparison.Ordinal))
                {
                    ssh.SetCertificateFromFile(new ZlpFileInfo(keyFile), false);
                }
                ssh.KeyFilePassphrase = textEditKeyFilePassphrase.Text;
            }
            else
            {
                // Unchecking clears all four key fields, so no key data stays on the server.
                ssh.KeyFilePath = null;
                ssh.KeyFileContent = null;
                ssh.KeyFileContentName = null;
                ssh.KeyFilePassphrase = null;
            }
            PublishingServer.UseCompression = checkEditUseCompression.Checked;
            PublishingServer.UseProxy = checkEditUseProxyServer.Checked;
            // With nothing selected, the stored proxy type keeps its value.
            if (comboBoxProxyServerType.SelectedItem is ProxyType type) PublishingServer.ProxyType = type;
            PublishingServer.ProxyName = textEditProxyServerName.Text.Trim();
            // Empty or non-numeric text stores 0. The proxy port is not validated.
            PublishingServer.ProxyPort = int.TryParse(textEditProxyServerPort.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var proxyPort) ? proxyPort : 0;
        }

        public bool ValidateContent()
        {
            if (!int.TryParse(textEditServerPort.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var port) || port < 1 || port > 65535)
            {
                return notify("Bitte geben Sie als Port eine Zahl von 1 bis 65535 ein.", textEditServerPort);
            }
            var keyFile = buttonEditKeyFilePath.Text.Trim();
            // The existence check is skipped when the box holds the stored content name. With no
            // server or settings, the comparison is against null, so an existing file is needed.
            if (checkEditUseCertificate.Checked && keyFile != PublishingServer?.SftpSshSettings?.KeyFileContentName && !ZlpIOHelper.FileExists(keyFile))
            {
                return notify("Bitte wählen Sie eine vorhandene Schlüsseldatei.", buttonEditKeyFilePath);
            }
            // Only the proxy name is required when a proxy is used. The type and port are not
            // checked.
            if (checkEditUseProxyServer.Checked && textEditProxyServerName.Text.Trim().Length == 0)
            {
                return notify("Bitte geben Sie den Namen des Proxy-Servers ein.", textEditProxyServerName);
            }
            return true;
        }

        /// <summary>
        /// Shows a warning, focuses the control and returns false, so callers can return its result
        /// directly.
        /// </summary>
        private bool notify(string message, Control control)
        {
            MainHost.Instance.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            control.Focus();
            return false;
        }

        private void checkEditUseCertificate_CheckedChanged(object sender, EventArgs e)
        {
            // The fields are enabled or disabled before subscribers are told of the change.
            PerformUpdateUI(null);
            SftpCertificateCheckChanged?.Invoke(this, new SftpCertificateCheckChangedEventArgs(checkEditUseCertificate.Checked));
        }

        private void buttonEditKeyFilePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog opens at the current path. Cancelling leaves the box unchanged.
            using (var dialog = new OpenFileDialog { Title = "Schlüsseldatei wählen", Filter = "Alle Dateien (*.*)|*.*", FileName = buttonEditKeyFilePath.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    buttonEditKeyFilePath.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// WspPageRows stacks the rows in the order they are added. The two CheckedChanged handlers
        /// keep field enabling in step with the checkboxes.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            var rows = new WspPageRows(this);
            textEditServerPort = rows.Add("Port:", new MyTextEdit { Name = "textEditServerPort" }, 80);
            checkEditUseCertificate = rows.AddFull(new MyCheckEdit { Name = "checkEditUseCertificate", Text = "Mit Schlüsseldatei statt Kennwort anmelden" });
            buttonEditKeyFilePath = rows.Add("Schlüsseldatei:", new MyButtonEdit { Name = "buttonEditKeyFilePath" });
            textEditKeyFilePassphrase = rows.Add("Passphrase:", new MyTextEdit { Name = "textEditKeyFilePassphrase" });
            textEditKeyFilePassphrase.Properties.UseSystemPasswordChar = true;
            checkEditUseCompression = rows.AddFull(new MyCheckEdit { Name = "checkEditUseCompression", Text = "Komprimierung verwenden" });
            checkEditUseProxyServer = rows.AddFull(new MyCheckEdit { Name = "checkEditUseProxyServer", Text = "Proxy-Server verwenden" });
            comboBoxProxyServerType = rows.Add("Proxy-Typ:", new MyComboBoxEdit { Name = "comboBoxProxyServerType" }, 160);
            textEditProxyServerName = rows.Add("Proxy-Server:", new MyTextEdit { Name = "textEditProxyServerName" });
            textEditProxyServerPort = rows.Add("Proxy-Port:", new MyTextEdit { Name = "textEditProxyServerPort" }, 80);
            checkEditUseCertificate.CheckedChanged += checkEditUseCertificate_CheckedChanged;
            checkEditUseProxyServer.CheckedChanged += (s, e) => PerformUpdateUI(null);
            buttonEditKeyFilePath.ButtonClick += buttonEditKeyFilePath_ButtonClick;
            Name = "WSPConnectionDetailsAdvancedSFTPPage1";
            Size = new System.Drawing.Size(463, 337);
            ResumeLayout(false);
        }
    }
}
