/*
 * Advanced FTP settings of the publishing wizard: port, passive mode, compression, the upload
 * speed limit and a proxy server.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Proxy;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    /// <summary>
    /// Edits the advanced FTP settings of a WebPublishingServer as one page of the publishing
    /// wizard. PublishingServer must be set before Initialize, which fills the proxy type list,
    /// copies the server's values into the controls and refreshes which controls are enabled.
    /// ValidateContent checks the typed values, and FillControlsToItem writes them back. The proxy
    /// button first writes the current values, then lets
    /// WebSettingsPublishingProxyServerAdvancedForm edit the same server object, and reloads the
    /// controls after OK. The proxy controls are enabled only while the proxy check box is ticked.
    /// </summary>
    public class WSPConnectionDetailsAdvancedFTPPage1 : DevExpressXtraUserControlBase, IWspWizardPageContent
    {
        private MyTextEdit textEditServerPort;
        private MyCheckEdit checkEditUsePassiveMode;
        private MyCheckEdit checkEditUseCompression;
        private MyTextEdit textEditMaxTransferRate;
        private MyCheckEdit checkEditUseProxyServer;
        private MyComboBoxEdit comboBoxProxyServerType;
        private MyTextEdit textEditProxyServerName;
        private MyTextEdit textEditProxyServerPort;
        private MySimpleButton buttonConfigureProxyServer;

        public WSPConnectionDetailsAdvancedFTPPage1()
        {
            InitializeComponent();
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebPublishingServer PublishingServer { get; set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }

        public void Initialize()
        {
            InitiallyFillLists();
            FillItemToControls();
            PerformUpdateUI();
            textEditServerPort.Focus();
        }

        /// <summary>
        /// Moving on is never blocked here; the checks are in ValidateContent.
        /// </summary>
        public bool OnWantNext()
        {
            return true;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing is updated in design mode, while the application is exiting, or when the
            // update controller declines this request.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
            // One chained assignment gives all four proxy controls the check box's state.
            comboBoxProxyServerType.Enabled = textEditProxyServerName.Enabled = textEditProxyServerPort.Enabled =
                buttonConfigureProxyServer.Enabled = checkEditUseProxyServer.Checked;
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // The list is cleared first so a second call does not add each ProxyType twice.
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
            // A port of 0 or less shows as 21, the standard FTP port.
            textEditServerPort.Text = (PublishingServer.Port > 0 ? PublishingServer.Port : 21).ToString(CultureInfo.InvariantCulture);
            // Every mode other than Active ticks the check box.
            checkEditUsePassiveMode.Checked = PublishingServer.PassiveMode != PassiveMode.Active;
            checkEditUseCompression.Checked = PublishingServer.UseCompression;
            // Zero means no limit and shows as an empty field, matching the label's hint.
            textEditMaxTransferRate.Text = PublishingServer.MaxTransferRate > 0 ? PublishingServer.MaxTransferRate.ToString(CultureInfo.InvariantCulture) : string.Empty;
            checkEditUseProxyServer.Checked = PublishingServer.UseProxy;
            comboBoxProxyServerType.SelectedItem = PublishingServer.ProxyType;
            textEditProxyServerName.Text = PublishingServer.ProxyName;
            textEditProxyServerPort.Text = PublishingServer.ProxyPort > 0 ? PublishingServer.ProxyPort.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // int.Parse throws on text that is not a whole number. ValidateContent checks this
            // field for a value from 1 to 65535.
            PublishingServer.Port = int.Parse(textEditServerPort.Text.Trim(), CultureInfo.InvariantCulture);
            // Unticked gives Active. Ticked turns Active into Passive and keeps any other
            // non-active mode the server already had. For example, a server in Active that gets
            // ticked becomes Passive, and one already in a non-active mode keeps it.
            PublishingServer.PassiveMode = !checkEditUsePassiveMode.Checked ? PassiveMode.Active
                : PublishingServer.PassiveMode == PassiveMode.Active ? PassiveMode.Passive : PublishingServer.PassiveMode;
            PublishingServer.UseCompression = checkEditUseCompression.Checked;
            // Empty or unparsable text saves 0, the value the page shows as unlimited.
            PublishingServer.MaxTransferRate = int.TryParse(textEditMaxTransferRate.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var rate) ? rate : 0;
            PublishingServer.UseProxy = checkEditUseProxyServer.Checked;
            // Without a ProxyType selected, the server keeps its current type.
            if (comboBoxProxyServerType.SelectedItem is ProxyType type) PublishingServer.ProxyType = type;
            PublishingServer.ProxyName = textEditProxyServerName.Text.Trim();
            // Empty text saves proxy port 0, which FillItemToControls shows as an empty field.
            PublishingServer.ProxyPort = int.TryParse(textEditProxyServerPort.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var proxyPort) ? proxyPort : 0;
        }

        public bool ValidateContent()
        {
            // Checks run in order and stop at the first failure, which shows a message and focuses
            // that field; the result is true only if all pass. For example, port "21" passes,
            // while "0" or "65536" fails.
            if (!int.TryParse(textEditServerPort.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var port) || port < 1 || port > 65535)
            {
                return notify("Bitte geben Sie als Port eine Zahl von 1 bis 65535 ein.", textEditServerPort);
            }
            // An empty rate is allowed and means unlimited. A non-empty rate must be a whole
            // number of 0 or more.
            if (textEditMaxTransferRate.Text.Trim().Length > 0 && (!int.TryParse(textEditMaxTransferRate.Text.Trim(), out var rate) || rate < 0))
            {
                return notify("Bitte geben Sie die Höchstgeschwindigkeit als Zahl (Bytes je Sekunde) ein.", textEditMaxTransferRate);
            }
            // The proxy name is required only while the proxy box is ticked; the proxy port is not
            // checked here.
            if (checkEditUseProxyServer.Checked && textEditProxyServerName.Text.Trim().Length == 0)
            {
                return notify("Bitte geben Sie den Namen des Proxy-Servers ein.", textEditProxyServerName);
            }
            return true;
        }

        /// <summary>
        /// Returns false so each validation branch can report and fail in one statement.
        /// </summary>
        private bool notify(string message, Control control)
        {
            MainHost.Instance.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            control.Focus();
            return false;
        }

        private void buttonConfigureProxyServer_Click(object sender, EventArgs e)
        {
            // The page's current values go into the server first, so the dialog starts from what
            // the page shows rather than from older saved values.
            FillControlsToItem();
            using (var form = new WebSettingsPublishingProxyServerAdvancedForm { PublishingServer = PublishingServer })
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // After OK, the dialog has changed the same server object, so the controls are
                    // reloaded from it and the enabled states refreshed.
                    FillItemToControls();
                    PerformUpdateUI(null);
                }
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            var rows = new WspPageRows(this);
            textEditServerPort = rows.Add("Port:", new MyTextEdit { Name = "textEditServerPort" }, 80);
            checkEditUsePassiveMode = rows.AddFull(new MyCheckEdit { Name = "checkEditUsePassiveMode", Text = "Passiven Modus verwenden" });
            checkEditUseCompression = rows.AddFull(new MyCheckEdit { Name = "checkEditUseCompression", Text = "Komprimierung verwenden" });
            textEditMaxTransferRate = rows.Add("Höchstgeschwindigkeit (Bytes/s, leer für unbegrenzt):", new MyTextEdit { Name = "textEditMaxTransferRate" }, 120);
            checkEditUseProxyServer = rows.AddFull(new MyCheckEdit { Name = "checkEditUseProxyServer", Text = "Proxy-Server verwenden" });
            comboBoxProxyServerType = rows.Add("Proxy-Typ:", new MyComboBoxEdit { Name = "comboBoxProxyServerType" }, 160);
            textEditProxyServerName = rows.Add("Proxy-Server:", new MyTextEdit { Name = "textEditProxyServerName" });
            textEditProxyServerPort = rows.Add("Proxy-Port:", new MyTextEdit { Name = "textEditProxyServerPort" }, 80);
            buttonConfigureProxyServer = rows.Add(null, new MySimpleButton { Name = "buttonConfigureProxyServer", Text = "Anmeldung am Proxy …" }, 180);
            checkEditUseProxyServer.CheckedChanged += (s, e) => PerformUpdateUI(null);
            buttonConfigureProxyServer.Click += buttonConfigureProxyServer_Click;
            Name = "WSPConnectionDetailsAdvancedFTPPage1";
            Size = new System.Drawing.Size(463, 337);
            ResumeLayout(false);
        }
    }
}
