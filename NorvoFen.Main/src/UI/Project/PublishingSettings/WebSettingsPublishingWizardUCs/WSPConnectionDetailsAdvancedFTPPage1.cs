/*
 * A wizard page control that copies a WebPublishingServer's FTP settings into its editors and
 * writes the edited values back. PublishingServer must be assigned before Initialize runs.
 * Initialize fills the proxy-type list, loads the values, then updates which controls are enabled.
 * FillControlsToItem and the test button both go through storeToPublishingServerObject. The test
 * button writes into a fresh server object, so the edited object stays unchanged until the wizard
 * stores the page. The upload-speed slider runs from 1 to 101, and its top position stands for "no
 * limit", which is stored as 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.Code;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomTextEdit;
using SyvaZa.Runtime.Proxy;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs {
    public class WSPConnectionDetailsAdvancedFTPPage1 : DevExpressXtraUserControlBase, IWspWizardPageContent {
        #region Interfaces

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public WebPublishingServer PublishingServer {
            // The same object is read by FillItemToControls and written by FillControlsToItem and
            // the proxy dialog button, none of which check it for null.
            get { return _currentPublishingServer; }
            set { _currentPublishingServer = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWwwAddressHolder WwwAddressHolder { get; set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WasTestPerformed {
            // Becomes true once the test dialog has closed, whether or not the test passed.
            // Nothing on this page sets it back to false.
            get { return _testPerformed; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool TestFailed {
            get { return _testFailed; }
            set { _testFailed = value; }
        }

        #endregion

        #region Fields

        private WebPublishingServer _currentPublishingServer;
        private bool _testPerformed;
        private bool _testFailed;

        private IContainer components;
        private MyTextEdit textEditProxyServerName;
        private MyLabelControl label8;
        private MyComboBoxEdit comboBoxProxyServerType;
        private MyLabelControl label3;
        private MyTextEdit textEditProxyServerPort;
        private MyLabelControl label1;
        private MyCheckEdit checkEditUseProxyServer;
        private MySimpleButton buttonConfigureProxyServer;
        private MyLabelControl label2;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlMaxUploadSpeed;
        private MyTextEdit textEditServerPort;
        private MyCheckEdit checkEditUsePassiveMode;
        private MyLabelControl labelControl10;
        private MyCheckEdit checkEditUseCompression;
        private MyLabelControl labelControl2;
        private MySimpleButton buttonTestFtpConnection;
        private MyCheckEdit use426ErrorWorkaroundCheckEdit;
        private Panel panel2;

        #endregion

        #region Constructors

        public WSPConnectionDetailsAdvancedFTPPage1() {
            InitializeComponent();
        }

        #endregion

        #region Destructor (IDispose)

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region UI Update

        public override void DoUpdateUI(UpdateUIInformation information) {
            if (!DesignMode) {
                // Skips all updating while the host is exiting, before the base update or any
                // control access.
                if (((RuntimeBaseHost) (MainHost.Current)).IsExiting) {
                    return;
                }

                if (!UuiController.ShouldProcess(information)) {
                    return;
                }

                base.DoUpdateUI(information);

                // Only checks that the port is not blank. Whether it is a number is left to
                // ValidateContent.
                buttonTestFtpConnection.Enabled = textEditServerPort.Text.Trim().Length > 0;
                // The four proxy controls are enabled only while the use-proxy box is checked.
                comboBoxProxyServerType.Enabled = checkEditUseProxyServer.Checked;
                textEditProxyServerName.Enabled = checkEditUseProxyServer.Checked;
                textEditProxyServerPort.Enabled = checkEditUseProxyServer.Checked;
                buttonConfigureProxyServer.Enabled = checkEditUseProxyServer.Checked;
            }
        }

        #endregion

        #region Initialize

        public void Initialize() {
            // The list must be filled first, because FillItemToControls selects a proxy type in
            // it. PerformUpdateUI runs after loading so the enabled states match the loaded check
            // boxes.
            InitiallyFillLists();

            FillItemToControls();

            PerformUpdateUI();

            textEditServerPort.Focus();
        }

        #endregion

        #region FillItemToControls

        public override void FillItemToControls() {
            if (!DesignMode) {
                base.FillItemToControls();

                textEditServerPort.Text = ConvertHelper.ToString(_currentPublishingServer.Port);
                use426ErrorWorkaroundCheckEdit.Checked = _currentPublishingServer.EnableImproperDataCloseWorkaround;
                checkEditUsePassiveMode.Checked = _currentPublishingServer.UsePassive;
                checkEditUseCompression.Checked = _currentPublishingServer.UseCompression;

                // A rate of 0 or less, or one above the slider maximum of 101, leaves the slider
                // where it is. Right after construction that is the designer value 101, the
                // unlimited position. For example, 40 puts the slider at 40, while 0 or 150 leaves
                // it at 101.
                if (_currentPublishingServer.MaxTransferRate > 0) {
                    if (_currentPublishingServer.MaxTransferRate <= trackBarControlMaxUploadSpeed.Properties.Maximum) {
                        trackBarControlMaxUploadSpeed.Value = _currentPublishingServer.MaxTransferRate;
                    } else {
                        // illegal data, too big
                    }
                } else {
                    // don't touch tracking bar, there is no max transfer rate value.
                }

                checkEditUseProxyServer.Checked = _currentPublishingServer.UseProxy;

                comboBoxProxyServerType.SelectedItem = _currentPublishingServer.ProxyType;

                textEditProxyServerName.Text = _currentPublishingServer.ProxyName;
                textEditProxyServerPort.Text = ConvertHelper.ToString(_currentPublishingServer.ProxyPort);
            }
        }

        #endregion

        #region FillControlsToItem

        public override void FillControlsToItem() {
            base.FillControlsToItem();

            // Shares the control-to-object mapping with the connection test.
            storeToPublishingServerObject(_currentPublishingServer);
        }

        #endregion

        #region InitiallyFillLists

        public override void InitiallyFillLists() {
            base.InitiallyFillLists();

            // Adds one wrapped entry per enum value, in declaration order. Items are appended
            // without clearing, so each call adds another full set.
            foreach (ProxyType proxyType in Enum.GetValues(typeof(ProxyType))) {
                comboBoxProxyServerType.Properties.Items.Add(new DescriptionEnabledEnumInComboBox(proxyType));
            }

            // Selecting index 0 keeps SelectedItem non-null for the casts in ValidateContent,
            // storeToPublishingServerObject and the proxy button.
            comboBoxProxyServerType.SelectedIndex = 0;
        }

        #endregion

        #region ValidateContent

        public bool ValidateContent() {
            // Checks run in order and stop at the first failure, so at most one message box is
            // shown. For example, port "abc" gives the port message and returns false without
            // looking at the proxy fields. Ports are only checked for being integers, not for
            // range.
            bool result = true;

            if (!ConvertHelper.IsInteger(textEditServerPort.Text.Trim())) {
                result = false;

                notifyAboutValidationError(Resources.SR_WSPConnectionDetailsAdvancedFTPPage1_PleaseEnterValidPort);
            }

            if (result) {
                ProxyType proxyType = (ProxyType) ((DescriptionEnabledEnumInComboBox) (comboBoxProxyServerType.SelectedItem)).Value;

                // The proxy name and port are required only when the proxy box is checked and the
                // chosen type is not NoUseProxy.
                if ((checkEditUseProxyServer.Checked) && (proxyType != ProxyType.NoUseProxy)) {
                    if (textEditProxyServerName.Text.Trim().Length <= 0) {
                        result = false;

                        notifyAboutValidationError(Resources.Str_WebSettingsForm_EnterProxyName);
                    }

                    if (result) {
                        if (!ConvertHelper.IsInteger(textEditProxyServerPort.Text.Trim())) {
                            result = false;

                            notifyAboutValidationError(Resources.SR_WSPConnectionDetailsAdvancedFTPPage1_PleaseEnterPostivePort);
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        #region Event Handling

        private void checkEditUseProxyServer_CheckedChanged(object sender, EventArgs e) {
            if (!DesignMode) {
                PerformUpdateUI();
            }
        }

        private void trackBarControlMaxUploadSpeed_EditValueChanged(object sender, EventArgs e) {
        }

        private void buttonConfigureProxyServer_Click(object sender, EventArgs e) {
            using (WebSettingsPublishingProxyServerAdvancedForm webSettingsPublishingProxyServerAdvancedForm = new WebSettingsPublishingProxyServerAdvancedForm()) {
                // Copies the proxy entries into the edited server before the dialog opens, so the
                // dialog starts from what is on screen. These values stay on the object even if
                // the dialog is cancelled.
                _currentPublishingServer.ProxyType = (ProxyType) ((DescriptionEnabledEnumInComboBox) (comboBoxProxyServerType.SelectedItem)).Value;
                _currentPublishingServer.UseProxy = checkEditUseProxyServer.Checked;
                _currentPublishingServer.ProxyName = textEditProxyServerName.Text.Trim();
                _currentPublishingServer.ProxyPort = ConvertHelper.ToInt32(textEditProxyServerPort.Text.Trim());

                webSettingsPublishingProxyServerAdvancedForm.PublishingServer = _currentPublishingServer;

                // On OK the dialog has edited the same object, so the type, name and port editors
                // are reloaded from it. The use-proxy check box is not reloaded.
                if (webSettingsPublishingProxyServerAdvancedForm.ShowDialog(this) == DialogResult.OK) {
                    PerformUpdateUI();

                    comboBoxProxyServerType.SelectedItem = _currentPublishingServer.ProxyType;
                    textEditProxyServerName.Text = _currentPublishingServer.ProxyName;
                    textEditProxyServerPort.Text = ConvertHelper.ToString(_currentPublishingServer.ProxyPort);
                }
            }
        }

        private void buttonTestFtpConnection_Click(object sender, EventArgs e) {
            using (TestConnectionForm testConnectionForm = new TestConnectionForm()) {
                // Tests against a new server object, so a test never changes the edited server.
                // The protocol is copied first, then the page's fields, then the host, folder and
                // credentials from the edited server.
                WebPublishingServer currentServerToTestPublishingServer = new WebPublishingServer(MainHost.Current.WebProject);
                currentServerToTestPublishingServer.WebPublishingProtocol = _currentPublishingServer.WebPublishingProtocol;
                storeToPublishingServerObject(currentServerToTestPublishingServer);

                currentServerToTestPublishingServer.ServerName = _currentPublishingServer.ServerName;
                currentServerToTestPublishingServer.ServerFolder = _currentPublishingServer.ServerFolder;

                currentServerToTestPublishingServer.UserName = _currentPublishingServer.UserName;
                currentServerToTestPublishingServer.Password = _currentPublishingServer.Password;

                testConnectionForm.Initialize(currentServerToTestPublishingServer);
                testConnectionForm.ShowDialog(this);

                // Taken from the dialog after it closes. _testPerformed is set only after the
                // dialog has been disposed.
                _testFailed = testConnectionForm.TestFailed;
            }

            _testPerformed = true;
        }

        /// <summary>
        /// Refreshes the test button's enabled state as the port is typed.
        /// </summary>
        private void textEditServerPort_TextChanged(object sender, EventArgs e) {
            if (!DesignMode) {
                PerformUpdateUI();
            }
        }

        private void checkEditUseProxyServer_TextChanged(object sender, EventArgs e) {
            if (!DesignMode) {
                PerformUpdateUI();
            }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Focus goes back to the port field whenever visibility changes, including when the page
        /// is hidden.
        /// </summary>
        private void WSPConnectionDetailsAdvancedFTPPage1_VisibleChanged(object sender, EventArgs e) {
            if (!DesignMode) {
                textEditServerPort.Focus();
            }
        }

        #endregion

        #region storeToPublishingServerObject

        private void storeToPublishingServerObject(WebPublishingServer publishingServer) {
            publishingServer.EnableImproperDataCloseWorkaround = use426ErrorWorkaroundCheckEdit.Checked;
            // Unlike ValidateContent, this does not check that the port text is an integer before
            // converting it.
            publishingServer.Port = ConvertHelper.ToInt32(textEditServerPort.Text.Trim());
            publishingServer.UsePassive = checkEditUsePassiveMode.Checked;
            publishingServer.UseCompression = checkEditUseCompression.Checked;

            // With the slider maximum of 101, the top position stores 0, meaning no limit, and 1
            // to 100 are stored as they are. For example, 101 stores 0 and 50 stores 50.
            // FillItemToControls leaves the slider untouched for 0, so an unlimited rate reloads
            // at the top position.
            if (trackBarControlMaxUploadSpeed.Value == trackBarControlMaxUploadSpeed.Properties.Maximum) {
                publishingServer.MaxTransferRate = 0;
            } else {
                publishingServer.MaxTransferRate = trackBarControlMaxUploadSpeed.Value;
            }

            publishingServer.ProxyType = (ProxyType)((DescriptionEnabledEnumInComboBox)(comboBoxProxyServerType.SelectedItem)).Value;
            publishingServer.UseProxy = checkEditUseProxyServer.Checked;
            publishingServer.ProxyName = textEditProxyServerName.Text.Trim();
            publishingServer.ProxyPort = ConvertHelper.ToInt32(textEditProxyServerPort.Text.Trim());
        }

        #endregion

        #region notifyAboutValidationError

        private void notifyAboutValidationError(string message) {
            // Shows a modal warning with the application title and an OK button, and returns only
            // after the user closes it.
            MainHost.Current.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates and lays out the controls and wires the event handlers above. It also sets the
        /// slider range to 1 to 101 with a starting value of 101, which the upload-speed mapping
        /// depends on.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WSPConnectionDetailsAdvancedFTPPage1));
            this.textEditProxyServerName = new MyTextEdit();
            this.label8 = new MyLabelControl();
            this.comboBoxProxyServerType = new MyComboBoxEdit();
            this.label3 = new MyLabelControl();
            this.textEditProxyServerPort = new MyTextEdit();
            this.label1 = new MyLabelControl();
            this.checkEditUseProxyServer = new MyCheckEdit();
            this.buttonConfigureProxyServer = new MySimpleButton();
            this.textEditServerPort = new MyTextEdit();
            this.label2 = new MyLabelControl();
            this.checkEditUsePassiveMode = new MyCheckEdit();
            this.labelControl10 = new MyLabelControl();
            this.trackBarControlMaxUploadSpeed = new DevExpress.XtraEditors.TrackBarControl();
            this.checkEditUseCompression = new MyCheckEdit();
            this.labelControl2 = new MyLabelControl();
            this.buttonTestFtpConnection = new MySimpleButton();
            this.use426ErrorWorkaroundCheckEdit = new MyCheckEdit();
            this.panel2 = new Panel();
            ((ISupportInitialize)(this.textEditProxyServerName.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxProxyServerType.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditProxyServerPort.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditUseProxyServer.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditServerPort.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditUsePassiveMode.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlMaxUploadSpeed)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlMaxUploadSpeed.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditUseCompression.Properties)).BeginInit();
            ((ISupportInitialize)(this.use426ErrorWorkaroundCheckEdit.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textEditProxyServerName
            // 
            resources.ApplyResources(this.textEditProxyServerName, "textEditProxyServerName");
            this.textEditProxyServerName.Name = "textEditProxyServerName";
            this.textEditProxyServerName.Properties.Appearance.Font = ((Font)(resources.GetObject("textEditProxyServerName.Properties.Appearance.Font")));
            this.textEditProxyServerName.Properties.Appearance.Options.UseFont = true;
            // 
            // label8
            // 
            this.label8.Appearance.BackColor = ((Color)(resources.GetObject("label8.Appearance.BackColor")));
            this.label8.Appearance.Font = ((Font)(resources.GetObject("label8.Appearance.Font")));
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // comboBoxProxyServerType
            // 
            resources.ApplyResources(this.comboBoxProxyServerType, "comboBoxProxyServerType");
            this.comboBoxProxyServerType.Name = "comboBoxProxyServerType";
            this.comboBoxProxyServerType.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxProxyServerType.Properties.Appearance.Font")));
            this.comboBoxProxyServerType.Properties.Appearance.Options.UseFont = true;
            this.comboBoxProxyServerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxProxyServerType.Properties.Buttons"))))});
            this.comboBoxProxyServerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // label3
            // 
            this.label3.Appearance.BackColor = ((Color)(resources.GetObject("label3.Appearance.BackColor")));
            this.label3.Appearance.Font = ((Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textEditProxyServerPort
            // 
            resources.ApplyResources(this.textEditProxyServerPort, "textEditProxyServerPort");
            this.textEditProxyServerPort.Name = "textEditProxyServerPort";
            this.textEditProxyServerPort.Properties.Appearance.Font = ((Font)(resources.GetObject("textEditProxyServerPort.Properties.Appearance.Font")));
            this.textEditProxyServerPort.Properties.Appearance.Options.UseFont = true;
            // 
            // label1
            // 
            this.label1.Appearance.BackColor = ((Color)(resources.GetObject("label1.Appearance.BackColor")));
            this.label1.Appearance.Font = ((Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkEditUseProxyServer
            // 
            resources.ApplyResources(this.checkEditUseProxyServer, "checkEditUseProxyServer");
            this.checkEditUseProxyServer.Name = "checkEditUseProxyServer";
            this.checkEditUseProxyServer.Properties.Appearance.Font = ((Font)(resources.GetObject("checkEditUseProxyServer.Properties.Appearance.Font")));
            this.checkEditUseProxyServer.Properties.Appearance.Options.UseFont = true;
            this.checkEditUseProxyServer.Properties.AutoWidth = true;
            this.checkEditUseProxyServer.Properties.Caption = resources.GetString("checkEditUseProxyServer.Properties.Caption");
            this.checkEditUseProxyServer.CheckedChanged += new EventHandler(this.checkEditUseProxyServer_CheckedChanged);
            this.checkEditUseProxyServer.TextChanged += new EventHandler(this.checkEditUseProxyServer_TextChanged);
            // 
            // buttonConfigureProxyServer
            // 
            resources.ApplyResources(this.buttonConfigureProxyServer, "buttonConfigureProxyServer");
            this.buttonConfigureProxyServer.Appearance.Font = ((Font)(resources.GetObject("buttonConfigureProxyServer.Appearance.Font")));
            this.buttonConfigureProxyServer.Appearance.Options.UseFont = true;
            this.buttonConfigureProxyServer.Name = "buttonConfigureProxyServer";
            this.buttonConfigureProxyServer.Click += new EventHandler(this.buttonConfigureProxyServer_Click);
            // 
            // textEditServerPort
            // 
            resources.ApplyResources(this.textEditServerPort, "textEditServerPort");
            this.textEditServerPort.Name = "textEditServerPort";
            this.textEditServerPort.Properties.Appearance.Font = ((Font)(resources.GetObject("textEditServerPort.Properties.Appearance.Font")));
            this.textEditServerPort.Properties.Appearance.Options.UseFont = true;
            this.textEditServerPort.TextChanged += new EventHandler(this.textEditServerPort_TextChanged);
            // 
            // label2
            // 
            this.label2.Appearance.BackColor = ((Color)(resources.GetObject("label2.Appearance.BackColor")));
            this.label2.Appearance.Font = ((Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // checkEditUsePassiveMode
            // 
            resources.ApplyResources(this.checkEditUsePassiveMode, "checkEditUsePassiveMode");
            this.checkEditUsePassiveMode.Name = "checkEditUsePassiveMode";
            this.checkEditUsePassiveMode.Properties.Appearance.Font = ((Font)(resources.GetObject("checkEditUsePassiveMode.Properties.Appearance.Font")));
            this.checkEditUsePassiveMode.Properties.Appearance.Options.UseFont = true;
            this.checkEditUsePassiveMode.Properties.AutoWidth = true;
            this.checkEditUsePassiveMode.Properties.Caption = resources.GetString("checkEditUsePassiveMode.Properties.Caption");
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = ((Font)(resources.GetObject("labelControl10.Appearance.Font")));
            this.labelControl10.Appearance.ForeColor = ((Color)(resources.GetObject("labelControl10.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // trackBarControlMaxUploadSpeed
            // 
            resources.ApplyResources(this.trackBarControlMaxUploadSpeed, "trackBarControlMaxUploadSpeed");
            this.trackBarControlMaxUploadSpeed.Name = "trackBarControlMaxUploadSpeed";
            this.trackBarControlMaxUploadSpeed.Properties.AllowFocused = false;
            this.trackBarControlMaxUploadSpeed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trackBarControlMaxUploadSpeed.Properties.Maximum = 101;
            this.trackBarControlMaxUploadSpeed.Properties.Minimum = 1;
            this.trackBarControlMaxUploadSpeed.Properties.SmallChange = 5;
            this.trackBarControlMaxUploadSpeed.Properties.TickFrequency = 5;
            this.trackBarControlMaxUploadSpeed.Properties.TickStyle = TickStyle.None;
            this.trackBarControlMaxUploadSpeed.Value = 101;
            this.trackBarControlMaxUploadSpeed.EditValueChanged += new EventHandler(this.trackBarControlMaxUploadSpeed_EditValueChanged);
            // 
            // checkEditUseCompression
            // 
            resources.ApplyResources(this.checkEditUseCompression, "checkEditUseCompression");
            this.checkEditUseCompression.Name = "checkEditUseCompression";
            this.checkEditUseCompression.Properties.Appearance.Font = ((Font)(resources.GetObject("checkEditUseCompression.Properties.Appearance.Font")));
            this.checkEditUseCompression.Properties.Appearance.Options.UseFont = true;
            this.checkEditUseCompression.Properties.AutoWidth = true;
            this.checkEditUseCompression.Properties.Caption = resources.GetString("checkEditUseCompression.Properties.Caption");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // buttonTestFtpConnection
            // 
            resources.ApplyResources(this.buttonTestFtpConnection, "buttonTestFtpConnection");
            this.buttonTestFtpConnection.Appearance.Font = ((Font)(resources.GetObject("buttonTestFtpConnection.Appearance.Font")));
            this.buttonTestFtpConnection.Appearance.Options.UseFont = true;
            this.buttonTestFtpConnection.Name = "buttonTestFtpConnection";
            this.buttonTestFtpConnection.Click += new EventHandler(this.buttonTestFtpConnection_Click);
            // 
            // use426ErrorWorkaroundCheckEdit
            // 
            resources.ApplyResources(this.use426ErrorWorkaroundCheckEdit, "use426ErrorWorkaroundCheckEdit");
            this.use426ErrorWorkaroundCheckEdit.Name = "use426ErrorWorkaroundCheckEdit";
            this.use426ErrorWorkaroundCheckEdit.Properties.Appearance.Font = ((Font)(resources.GetObject("use426ErrorWorkaroundCheckEdit.Properties.Appearance.Font")));
            this.use426ErrorWorkaroundCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.use426ErrorWorkaroundCheckEdit.Properties.AutoWidth = true;
            this.use426ErrorWorkaroundCheckEdit.Properties.Caption = resources.GetString("use426ErrorWorkaroundCheckEdit.Properties.Caption");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonTestFtpConnection);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.labelControl2);
            this.panel2.Controls.Add(this.textEditProxyServerPort);
            this.panel2.Controls.Add(this.checkEditUseCompression);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.trackBarControlMaxUploadSpeed);
            this.panel2.Controls.Add(this.comboBoxProxyServerType);
            this.panel2.Controls.Add(this.labelControl10);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.use426ErrorWorkaroundCheckEdit);
            this.panel2.Controls.Add(this.textEditProxyServerName);
            this.panel2.Controls.Add(this.checkEditUsePassiveMode);
            this.panel2.Controls.Add(this.checkEditUseProxyServer);
            this.panel2.Controls.Add(this.textEditServerPort);
            this.panel2.Controls.Add(this.buttonConfigureProxyServer);
            this.panel2.Controls.Add(this.label2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // WSPConnectionDetailsAdvancedFTPPage1
            // 
            this.Appearance.BackColor = ((Color)(resources.GetObject("WSPConnectionDetailsAdvancedFTPPage1.Appearance.BackColor")));
            this.Appearance.Font = ((Font)(resources.GetObject("WSPConnectionDetailsAdvancedFTPPage1.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Name = "WSPConnectionDetailsAdvancedFTPPage1";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new EventHandler(this.WSPConnectionDetailsAdvancedFTPPage1_VisibleChanged);
            ((ISupportInitialize)(this.textEditProxyServerName.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxProxyServerType.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditProxyServerPort.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditUseProxyServer.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditServerPort.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditUsePassiveMode.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlMaxUploadSpeed.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlMaxUploadSpeed)).EndInit();
            ((ISupportInitialize)(this.checkEditUseCompression.Properties)).EndInit();
            ((ISupportInitialize)(this.use426ErrorWorkaroundCheckEdit.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
