/*
 * Edits the TLS settings of the WebPublishingServer held in _currentPublishingServer: security
 * type, cipher suite, allowed TLS versions, an optional client certificate key file with
 * passphrase, and whether certificate errors are ignored. Initialize fills the combos and the
 * checked list from enum values and then copies the server's values into the controls.
 * FillControlsToItem writes them back through storeToPublishingServerObject, and the test button
 * uses the same method on a temporary server. DoUpdateUI enables the certificate fields from the
 * check box and the path text, and the certificate handlers call PerformUpdateUI after each
 * change. ValidateContent checks only the certificate input, and two flags record whether the test
 * dialog was opened and what it reported.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EltaTor.Tools.Text;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeGui.MiscTools;
using SyvaZa.Runtime.Protocols.FtpProtocol;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    /// <summary>
    /// A wizard page that edits the TLS settings of the publishing server it is given.
    /// PublishingServer must be set before Initialize is called.
    /// </summary>
    public class WSPConnectionDetailsAdvancedFTPPage2 : DevExpressXtraUserControlBase, WebSettingsPublishingWizardUCs.IWspWizardPageContent
    {
        /// <summary>
        /// Starts false and is overwritten from TestConnectionForm.TestFailed each time the test
        /// dialog closes; the wizard can also set it through TestFailed.
        /// </summary>
        private bool _testFailed;
        /// <summary>
        /// Starts false and is set to true only in buttonTestConnection_Click. Nothing in this
        /// class resets it.
        /// </summary>
        private bool _testPerformed;

        /// <summary>
        /// Creates the controls only; the combos and protocol list stay empty until
        /// InitiallyFillLists runs from Initialize.
        /// </summary>
        public WSPConnectionDetailsAdvancedFTPPage2()
            : base()
        {
            InitializeComponent();
        }

        #region IWspWizardPageContent Members

        /// <summary>
        /// Read-only view of _testPerformed, hidden from the designer and its property grid.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WasTestPerformed { get { return _testPerformed; } }

        /// <summary>
        /// Exposes _testFailed in both directions, so a caller can reset or override the result of
        /// the last test.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TestFailed { get { return _testFailed; } set { _testFailed = value; } }

        public void Initialize()
        {
            // The lists must be filled before FillItemToControls, because the combo selections and
            // protocol check states are set on items that already exist.
            InitiallyFillLists();
            FillItemToControls();

            // Runs after the values are loaded, so the certificate fields' enabled state matches
            // the loaded check box state rather than the disabled state they start with.
            PerformUpdateUI();
            comboBoxEditSecurityType.Focus();
        }

        public bool OnWantNext()
        {
            // FindForm returns null when the page is not hosted, and the check below covers that
            // case. Hosting it in a form of another type makes this cast throw.
            var dialog = (ConfigurePublishingSkinnedWizardForm)FindForm();

            if (dialog != null && dialog.SelectedPublishingProtocol == WebPublishingProtocolType.Ftp)
            {
                // The folder chooser is offered only when the hosting dialog reports plain Ftp as
                // the selected protocol; any other protocol moves on without it.
                dialog.CheckShowFtpFolderChooser();
            }

            // This page never blocks moving on; validation is done in ValidateContent.
            return true;
        }

        /// <summary>
        /// Null until the wizard assigns PublishingServer. Initialize, FillControlsToItem,
        /// ValidateContent and the test button all dereference it.
        /// </summary>
        private NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer _currentPublishingServer;
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer PublishingServer { get { return _currentPublishingServer; } set { _currentPublishingServer = value; } }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an
        /// IWspWizardPageContent reference. It is a plain auto-property with no logic.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IWwwAddressHolder WebSettingsPublishingWizardUCs.IWspWizardPageContent.WwwAddressHolder { get; set; }

        #endregion
        /// <summary>
        /// Called through PerformUpdateUI. It recomputes the enabled state of the certificate
        /// controls from the current check box and path text.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skip updating in the designer, while the application exits, or when the update
            // controller rejects this request.
            if (DesignModeHelper.IsDesignMode || AppHost.MainHost.Instance.IsExiting || !this.UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            // The path box and browse button depend only on the check box, so the user can type or
            // pick a path before the passphrase box becomes usable.
            textEditCertKeyFilePath.Enabled = checkEditUseCertificate.Checked;
            // The passphrase field is enabled only when a certificate is used and the path is not
            // blank after trimming.
            textEditCertKeyFilePassphrase.Enabled = checkEditUseCertificate.Checked && textEditCertKeyFilePath.Text.Trim().Length > 0;
            buttonOpenCertKeyFile.Enabled = checkEditUseCertificate.Checked;
        }

        /// <summary>
        /// Reads every TLS field of _currentPublishingServer, so PublishingServer must be set and
        /// InitiallyFillLists must already have run.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // Start with the first cipher suite selected; the stored suite is assigned on the line
            // after.
            comboBoxEditAllowedCipherSuites.SelectedItem = comboBoxEditAllowedCipherSuites.Properties.Items[0];

            // The security type combo holds only the two values added by InitiallyFillLists, and
            // this line selects from those items.
            comboBoxEditSecurityType.SelectedItem = _currentPublishingServer.TlsSettings.SecurityType;
            comboBoxEditAllowedCipherSuites.SelectedItem = _currentPublishingServer.TlsSettings.AllowedCipherSuite;

            // An empty or null key file path means no client certificate. The text fields are then
            // left as they were.
            if (string.IsNullOrEmpty(_currentPublishingServer.TlsSettings.KeyFilePath))
            {
                checkEditUseCertificate.Checked = false;
            }
            else
            {
                checkEditUseCertificate.Checked = true;

                textEditCertKeyFilePath.Text = _currentPublishingServer.TlsSettings.KeyFilePath;
                textEditCertKeyFilePassphrase.Text = _currentPublishingServer.TlsSettings.KeyFilePassphrase;
            }

            // Read once and tested against each list entry below.
            TlsVersion protoVersion = _currentPublishingServer.TlsSettings.TlsVersion;

            foreach (CheckedListBoxItem item
                in this.protocolsListBox.Items
                )
            {
                // Each list item's Value is the ProtocolWrapper added in InitiallyFillLists, which
                // carries the flag to test.
                ProtocolWrapper protoWrapper = (ProtocolWrapper)item.Value;
                // TlsVersion is used as a set of flags. A stored value of Tls11 | Tls12 checks
                // exactly those two entries and unchecks the rest.
                item.CheckState = protoVersion.HasFlag(protoWrapper.Protocol) ? CheckState.Checked : CheckState.Unchecked;
            }

            // Copied as is; the flag is not tied to the certificate check box.
            ignoreCertErrorsCheckBox.Checked = _currentPublishingServer.TlsSettings.IgnoreCertificateErrors;
        }

        /// <summary>
        /// The base class runs first. After that, every field this page owns is written to
        /// _currentPublishingServer.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            this.storeToPublishingServerObject(_currentPublishingServer);
        }

        /// <summary>
        /// Clearing all three lists first means a repeated call rebuilds them instead of adding
        /// duplicates.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.comboBoxEditSecurityType.Properties.Items.Clear();
            this.comboBoxEditAllowedCipherSuites.Properties.Items.Clear();
            this.protocolsListBox.Items.Clear();

            foreach (FtpSecurity type in Enum.GetValues(typeof(FtpSecurity)))
            {
                // Only explicit and implicit security are offered here. Any other FtpSecurity
                // member is left out of the combo.
                if (
                    type == FtpSecurity.ExplicitSslOrTls
                    || type == FtpSecurity.ImplicitSsl
                    )
                {
                    // Enum.GetValues can return the same underlying value more than once when enum
                    // members share a value, so the item is added only if an equal one is not
                    // already in the list.
                    if (
                        !this.comboBoxEditSecurityType.Properties.Items.Contains(new DescriptionEnabledEnumInComboBox(type))
                        )
                    {
                        this.comboBoxEditSecurityType.Properties.Items.Add(new DescriptionEnabledEnumInComboBox(type));
                    }
                }
            }

            // Cipher Suites
            foreach (TlsCipherSuite item
                in Enum.GetValues(typeof(TlsCipherSuite))
                )
            {
                // Every TlsCipherSuite value is offered, and no duplicate check is made here.
                this.comboBoxEditAllowedCipherSuites.Properties.Items.Add(new DescriptionEnabledEnumInComboBox(item));
            }

            // Versions
            foreach (TlsVersion tlsVersion in Enum.GetValues(typeof(TlsVersion)))
            {
                // None and Unknown get no check box. None is the empty combination, so unchecking
                // every entry still stores None.
                if (tlsVersion != TlsVersion.None && tlsVersion != TlsVersion.Unknown)
                {
                    // Each entry wraps one TlsVersion flag. Entries appear in the order
                    // Enum.GetValues returns them, which is the order of their underlying values.
                    this.protocolsListBox.Items.Add(new ProtocolWrapper(tlsVersion));
                }
            }
        }

        /// <summary>
        /// Pairs a TlsVersion flag with display text. The checked list shows ToString, and the fill
        /// and store loops cast item.Value back to this type to reach the flag.
        /// </summary>
        private sealed class ProtocolWrapper
        {
            /// <summary>
            /// Set once in the constructor and never changed.
            /// </summary>
            public TlsVersion Protocol { get; }

            public ProtocolWrapper(TlsVersion protocol)
            {
                this.Protocol = protocol;
            }

            /// <summary>
            /// This is the text shown in the protocol list. It falls back to the enum name when no
            /// description is available.
            /// </summary>
            public override string ToString()
            {
                string desc = StringHelper.GetEnumDescription(Protocol, true);
                // Example: a value with no description attribute shows its member name, such as
                // Tls12, in the list.
                return string.IsNullOrEmpty(desc) ? Protocol.ToString() : desc;
            }
        }

        /// <summary>
        /// Writes the upload style, the TLS fields and the certificate fields of the given server.
        /// It does not touch the server name, folder, credentials, port or proxy fields.
        /// </summary>
        private void storeToPublishingServerObject(NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer publishingServer)
        {
            // This page always sets the upload style to one file after another, overwriting
            // whatever was set before.
            publishingServer.UploadBlockStyle = WebPublishingProtocolUploadBlockStyle.OneFileAfterOneByOne;

            // Both combos hold DescriptionEnabledEnumInComboBox items, and their Value is cast
            // back to the enum. This requires the selected item to be one of the items added by
            // InitiallyFillLists.
            publishingServer.TlsSettings.SecurityType = (FtpSecurity)((DescriptionEnabledEnumInComboBox)comboBoxEditSecurityType.SelectedItem).Value;
            publishingServer.TlsSettings.AllowedCipherSuite = (TlsCipherSuite)((DescriptionEnabledEnumInComboBox)comboBoxEditAllowedCipherSuites.SelectedItem).Value;

            // The path is trimmed before storing, so surrounding spaces are never saved. The
            // passphrase is stored exactly as entered.
            publishingServer.TlsSettings.KeyFilePath = textEditCertKeyFilePath.Text.Trim();
            publishingServer.TlsSettings.KeyFilePassphrase = textEditCertKeyFilePassphrase.Text;

            publishingServer.TlsSettings.IgnoreCertificateErrors = ignoreCertErrorsCheckBox.Checked;

            // Begin with no flags set and OR in each checked entry. If nothing is checked,
            // TlsVersion is saved as None.
            TlsVersion protoValue = TlsVersion.None;
            // Only the entries in the list can contribute, so None and Unknown are never ORed in
            // from here.
            foreach (CheckedListBoxItem item
                in this.protocolsListBox.Items
                )
            {
                ProtocolWrapper protoWrapper = (ProtocolWrapper)item.Value;

                // Example: if only one entry is checked, protoValue ends as that single flag,
                // because None adds nothing to the OR.
                if (item.CheckState == CheckState.Checked)
                    protoValue |= protoWrapper.Protocol;
            }
            // The combined flags replace the stored value completely, so an entry unchecked here
            // is removed from the server.
            publishingServer.TlsSettings.TlsVersion = protoValue;
        }

        /// <summary>
        /// Returns true without any checks when no certificate is selected.
        /// </summary>
        public bool ValidateContent()
        {
            // Starts as true. Each failed check sets it to false and stops the checks that follow.
            bool result = true;

            if (checkEditUseCertificate.Checked)
            {
                // A path made only of spaces counts as missing, the same trimming rule used when
                // the path is stored.
                if (textEditCertKeyFilePath.Text.Trim().Length <= 0)
                {
                    notifyAboutValidationError(global::NorvoFen.Main.Properties.Resources.CertPathMissing);
                    textEditCertKeyFilePath.Focus();
                    result = false;
                }

                // Each later check runs only if the earlier ones passed. The user therefore sees
                // at most one message, and focus goes to the first field in error.
                if (result)
                {
                    // The entered path is resolved through the project's CompletePaths before the
                    // existence check, so a path the project can complete is accepted as well as a
                    // full one.
                    if (!ZlpIOHelper.FileExists(_currentPublishingServer.WebProject.CompletePaths(textEditCertKeyFilePath.Text.Trim())))
                    {
                        notifyAboutValidationError(global::NorvoFen.Main.Properties.Resources.CertFileNotFound);
                        textEditCertKeyFilePath.Focus();
                        result = false;
                    }
                }

                if (result)
                {
                    // A blank or whitespace-only passphrase is rejected whenever a certificate is
                    // used.
                    if (textEditCertKeyFilePassphrase.Text.Trim().Length <= 0)
                    {
                        notifyAboutValidationError(global::NorvoFen.Main.Properties.Resources.SR_WSPConnectionDetailsAdvancedFTPPage2_PleaseEnterPassphrase);

                        textEditCertKeyFilePassphrase.Focus();
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Shows a modal OK message box owned by this page, with the application title and an
        /// exclamation icon. It returns after the user closes it and does not change focus itself.
        /// </summary>
        private void notifyAboutValidationError(string message)
        {
            AppHost.MainHost.Instance.MessageBoxShow(
                this,
                message,
                RuntimeBaseConfiguration.ApplicationTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation
                );
        }

        /// <summary>
        /// Opens the test dialog modally with the page's current input and records its outcome in
        /// _testFailed and _testPerformed.
        /// </summary>
        private void buttonTestConnection_Click(object sender, EventArgs e)
        {
            using (TestConnectionForm testForm = new TestConnectionForm())
            {
                // The test runs against a new, temporary server object, so testing the page's
                // current input does not write into _currentPublishingServer.
                NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer tempPublishingServerToTest = new NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.WebPublishingServer(AppHost.MainHost.Instance.Project);
                // The protocol is copied before anything else, and it is the only field copied
                // ahead of storeToPublishingServerObject.
                tempPublishingServerToTest.WebPublishingProtocol = _currentPublishingServer.WebPublishingProtocol;

                // This stores only the TLS settings and the upload style. The connection fields
                // below are copied from the current server separately, and none of them are
                // written by storeToPublishingServerObject.
                this.storeToPublishingServerObject(tempPublishingServerToTest);

                // These values come from _currentPublishingServer, not from controls, so the test
                // uses whatever the earlier wizard pages stored there.
                tempPublishingServerToTest.ServerName = _currentPublishingServer.ServerName;
                tempPublishingServerToTest.ServerFolder = _currentPublishingServer.ServerFolder;
                tempPublishingServerToTest.UserName = _currentPublishingServer.UserName;
                tempPublishingServerToTest.Password = _currentPublishingServer.Password;
                tempPublishingServerToTest.Port = _currentPublishingServer.Port;
                tempPublishingServerToTest.PassiveMode = _currentPublishingServer.PassiveMode;
                tempPublishingServerToTest.UseCompression = _currentPublishingServer.UseCompression;
                tempPublishingServerToTest.MaxTransferRate = _currentPublishingServer.MaxTransferRate;
                tempPublishingServerToTest.UseProxy = _currentPublishingServer.UseProxy;
                tempPublishingServerToTest.ProxyType = _currentPublishingServer.ProxyType;
                tempPublishingServerToTest.ProxyName = _currentPublishingServer.ProxyName;
                tempPublishingServerToTest.ProxyPort = _currentPublishingServer.ProxyPort;
                tempPublishingServerToTest.ProxyUserName = _currentPublishingServer.ProxyUserName;
                tempPublishingServerToTest.ProxyPassword = _currentPublishingServer.ProxyPassword;

                // The hosting form is cast to IWwwAddressHolder, so this page has to sit inside a
                // form that implements that interface.
                testForm.Initialize(tempPublishingServerToTest, (IWwwAddressHolder)FindForm());
                testForm.ShowDialog(this);

                // TestFailed is read from the form after the modal dialog returns and before the
                // using block disposes it.
                _testFailed = testForm.TestFailed;
            }

            // This is set however the dialog was closed, so it records only that the test dialog
            // was opened.
            _testPerformed = true;
        }

        /// <summary>
        /// Fires for both checking and unchecking. It runs in the designer only up to the early
        /// return.
        /// </summary>
        private void checkEditUseCertificate_CheckedChanged(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;

            // Unchecking the certificate box clears the path and passphrase. The stored
            // KeyFilePath then becomes empty, which FillItemToControls reads as "no certificate".
            if (checkEditUseCertificate.Checked == false)
            {
                textEditCertKeyFilePath.Text = string.Empty;
                textEditCertKeyFilePassphrase.Text = string.Empty;
            }

            // The refresh is needed in both directions, because the path box, browse button and
            // passphrase box all depend on the check box.
            PerformUpdateUI();
        }
        /// <summary>
        /// Each edit to the path triggers a refresh, because the passphrase box is enabled only
        /// while the trimmed path is not empty.
        /// </summary>
        private void textEditCertKeyFilePath_TextChanged(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode) return;

            PerformUpdateUI();
        }

        /// <summary>
        /// CheckFileExists and CheckPathExists make the dialog refuse paths that do not exist. The
        /// filter comes from Resources.PfxFilter, and the using block disposes the dialog.
        /// </summary>
        private void buttonOpenCertKeyFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog() {
                CheckFileExists = true
                , CheckPathExists = true
                , Filter = Resources.PfxFilter
            }
            )
            {
                // The chosen path is stored exactly as the dialog returns it. The UI is refreshed
                // so the passphrase field can become enabled.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textEditCertKeyFilePath.Text = dialog.FileName;
                    PerformUpdateUI();
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Security type choice. Only FillItemToControls and storeToPublishingServerObject read or
        /// set its selection.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit comboBoxEditSecurityType;
        /// <summary>
        /// Cipher suite choice, filled with every TlsCipherSuite value.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit comboBoxEditAllowedCipherSuites;
        /// <summary>
        /// Key file path. DoUpdateUI enables it only while checkEditUseCertificate is checked, and
        /// each text change triggers a UI refresh.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit textEditCertKeyFilePath;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOpenCertKeyFile;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl3;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl4;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl6;
        /// <summary>
        /// Drives the enabled state of the three certificate controls. Unchecking it also clears
        /// the path and passphrase.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit checkEditUseCertificate;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl7;
        /// <summary>
        /// Shows each character as a bullet. Its enabled state depends on both the certificate
        /// check box and a non-blank path.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit textEditCertKeyFilePassphrase;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonTestConnection;
        private System.Windows.Forms.Panel panel2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit ignoreCertErrorsCheckBox;
        /// <summary>
        /// CheckOnClick is set, so a single click toggles an entry. Its items are ProtocolWrapper
        /// values added in InitiallyFillLists.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked.MyCheckedListBoxControl protocolsListBox;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when it exists. The base call then disposes the
        /// control and its child controls, including panel2 and everything inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and places all of them inside panel2, which fills the page. The
        /// certificate path, passphrase and browse button start disabled. The BeginInit,
        /// SuspendLayout and matching EndInit and ResumeLayout calls group the property
        /// assignments, and the method wires the click, text-changed and checked-changed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxEditSecurityType = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.comboBoxEditAllowedCipherSuites = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.textEditCertKeyFilePath = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.buttonOpenCertKeyFile = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.labelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelControl6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.checkEditUseCertificate = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.labelControl7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.textEditCertKeyFilePassphrase = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.buttonTestConnection = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ignoreCertErrorsCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.protocolsListBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Checked.MyCheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSecurityType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAllowedCipherSuites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseCertificate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePassphrase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePassphrase.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreCertErrorsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolsListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEditSecurityType
            // 
            this.comboBoxEditSecurityType.CueText = null;
            this.comboBoxEditSecurityType.DisplayMember = null;
            this.comboBoxEditSecurityType.Location = new System.Drawing.Point(135, 0);
            this.comboBoxEditSecurityType.Name = "comboBoxEditSecurityType";
            this.comboBoxEditSecurityType.Properties.AllowFocused = false;
            this.comboBoxEditSecurityType.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBoxEditSecurityType.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditSecurityType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.comboBoxEditSecurityType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.comboBoxEditSecurityType.Properties.AutoHeight = false;
            this.comboBoxEditSecurityType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSecurityType.Properties.NullValuePrompt = null;
            this.comboBoxEditSecurityType.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.comboBoxEditSecurityType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditSecurityType.Size = new System.Drawing.Size(117, 30);
            this.comboBoxEditSecurityType.TabIndex = 1;
            // 
            // comboBoxEditAllowedCipherSuites
            // 
            this.comboBoxEditAllowedCipherSuites.CueText = null;
            this.comboBoxEditAllowedCipherSuites.DisplayMember = null;
            this.comboBoxEditAllowedCipherSuites.Location = new System.Drawing.Point(135, 118);
            this.comboBoxEditAllowedCipherSuites.Name = "comboBoxEditAllowedCipherSuites";
            this.comboBoxEditAllowedCipherSuites.Properties.AllowFocused = false;
            this.comboBoxEditAllowedCipherSuites.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBoxEditAllowedCipherSuites.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditAllowedCipherSuites.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.comboBoxEditAllowedCipherSuites.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.comboBoxEditAllowedCipherSuites.Properties.AutoHeight = false;
            this.comboBoxEditAllowedCipherSuites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAllowedCipherSuites.Properties.NullValuePrompt = null;
            this.comboBoxEditAllowedCipherSuites.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.comboBoxEditAllowedCipherSuites.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditAllowedCipherSuites.Size = new System.Drawing.Size(117, 30);
            this.comboBoxEditAllowedCipherSuites.TabIndex = 5;
            // 
            // textEditCertKeyFilePath
            // 
            this.textEditCertKeyFilePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textEditCertKeyFilePath.CueText = null;
            this.textEditCertKeyFilePath.Enabled = false;
            this.textEditCertKeyFilePath.Location = new System.Drawing.Point(135, 191);
            this.textEditCertKeyFilePath.Name = "textEditCertKeyFilePath";
            this.textEditCertKeyFilePath.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textEditCertKeyFilePath.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.textEditCertKeyFilePath.Properties.Appearance.Options.UseFont = true;
            this.textEditCertKeyFilePath.Properties.Appearance.Options.UseForeColor = true;
            this.textEditCertKeyFilePath.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.textEditCertKeyFilePath.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEditCertKeyFilePath.Properties.AutoHeight = false;
            this.textEditCertKeyFilePath.Properties.NullValuePrompt = null;
            this.textEditCertKeyFilePath.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.textEditCertKeyFilePath.Size = new System.Drawing.Size(209, 30);
            this.textEditCertKeyFilePath.TabIndex = 8;
            this.textEditCertKeyFilePath.TextChanged += new System.EventHandler(this.textEditCertKeyFilePath_TextChanged);
            // 
            // buttonOpenCertKeyFile
            // 
            this.buttonOpenCertKeyFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonOpenCertKeyFile.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOpenCertKeyFile.Appearance.Options.UseFont = true;
            this.buttonOpenCertKeyFile.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonOpenCertKeyFile.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOpenCertKeyFile.Enabled = false;
            this.buttonOpenCertKeyFile.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOpenCertKeyFile.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOpenCertKeyFile.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOpenCertKeyFile.Location = new System.Drawing.Point(347, 191);
            this.buttonOpenCertKeyFile.Name = "buttonOpenCertKeyFile";
            this.buttonOpenCertKeyFile.Size = new System.Drawing.Size(26, 26);
            this.buttonOpenCertKeyFile.TabIndex = 9;
            this.buttonOpenCertKeyFile.Text = "...";
            this.buttonOpenCertKeyFile.WantDrawFocusRectangle = true;
            this.buttonOpenCertKeyFile.Click += new System.EventHandler(this.buttonOpenCertKeyFile_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.IsGrayed = false;
            this.labelControl2.Location = new System.Drawing.Point(0, 5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(88, 19);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Sicherheitstyp:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.IsGrayed = false;
            this.labelControl3.Location = new System.Drawing.Point(3, 37);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(125, 19);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Zulässige Protokolle:";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.IsGrayed = false;
            this.labelControl4.Location = new System.Drawing.Point(3, 123);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(108, 19);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Codierungssuites:";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.IsGrayed = false;
            this.labelControl6.Location = new System.Drawing.Point(34, 194);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(87, 19);
            this.labelControl6.TabIndex = 7;
            this.labelControl6.Text = "Schlüsseldatei:";
            // 
            // checkEditUseCertificate
            // 
            this.checkEditUseCertificate.Location = new System.Drawing.Point(0, 165);
            this.checkEditUseCertificate.Name = "checkEditUseCertificate";
            this.checkEditUseCertificate.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkEditUseCertificate.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.checkEditUseCertificate.Properties.Appearance.Options.UseFont = true;
            this.checkEditUseCertificate.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditUseCertificate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.checkEditUseCertificate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.checkEditUseCertificate.Properties.AutoWidth = true;
            this.checkEditUseCertificate.Properties.Caption = "X.509v3-Client-Zertifikat";
            this.checkEditUseCertificate.Size = new System.Drawing.Size(175, 19);
            this.checkEditUseCertificate.TabIndex = 6;
            this.checkEditUseCertificate.CheckedChanged += new System.EventHandler(this.checkEditUseCertificate_CheckedChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.IsGrayed = false;
            this.labelControl7.Location = new System.Drawing.Point(34, 233);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(58, 19);
            this.labelControl7.TabIndex = 10;
            this.labelControl7.Text = "Kennsatz:";
            // 
            // textEditCertKeyFilePassphrase
            // 
            this.textEditCertKeyFilePassphrase.CueText = null;
            this.textEditCertKeyFilePassphrase.Enabled = false;
            this.textEditCertKeyFilePassphrase.Location = new System.Drawing.Point(135, 228);
            this.textEditCertKeyFilePassphrase.Name = "textEditCertKeyFilePassphrase";
            this.textEditCertKeyFilePassphrase.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textEditCertKeyFilePassphrase.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.textEditCertKeyFilePassphrase.Properties.Appearance.Options.UseFont = true;
            this.textEditCertKeyFilePassphrase.Properties.Appearance.Options.UseForeColor = true;
            this.textEditCertKeyFilePassphrase.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.textEditCertKeyFilePassphrase.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEditCertKeyFilePassphrase.Properties.AutoHeight = false;
            this.textEditCertKeyFilePassphrase.Properties.NullValuePrompt = null;
            this.textEditCertKeyFilePassphrase.Properties.PasswordChar = '●';
            this.textEditCertKeyFilePassphrase.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.textEditCertKeyFilePassphrase.Size = new System.Drawing.Size(187, 30);
            this.textEditCertKeyFilePassphrase.TabIndex = 11;
            // 
            // buttonTestConnection
            // 
            this.buttonTestConnection.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonTestConnection.Appearance.Options.UseFont = true;
            this.buttonTestConnection.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonTestConnection.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonTestConnection.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonTestConnection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonTestConnection.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonTestConnection.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonTestConnection.Location = new System.Drawing.Point(0, 310);
            this.buttonTestConnection.Name = "buttonTestConnection";
            this.buttonTestConnection.Size = new System.Drawing.Size(93, 26);
            this.buttonTestConnection.TabIndex = 13;
            this.buttonTestConnection.Text = "TEST";
            this.buttonTestConnection.WantDrawFocusRectangle = true;
            this.buttonTestConnection.Click += new System.EventHandler(this.buttonTestConnection_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.protocolsListBox);
            this.panel2.Controls.Add(this.ignoreCertErrorsCheckBox);
            this.panel2.Controls.Add(this.labelControl2);
            this.panel2.Controls.Add(this.buttonTestConnection);
            this.panel2.Controls.Add(this.comboBoxEditSecurityType);
            this.panel2.Controls.Add(this.textEditCertKeyFilePassphrase);
            this.panel2.Controls.Add(this.comboBoxEditAllowedCipherSuites);
            this.panel2.Controls.Add(this.labelControl7);
            this.panel2.Controls.Add(this.textEditCertKeyFilePath);
            this.panel2.Controls.Add(this.checkEditUseCertificate);
            this.panel2.Controls.Add(this.labelControl6);
            this.panel2.Controls.Add(this.buttonOpenCertKeyFile);
            this.panel2.Controls.Add(this.labelControl4);
            this.panel2.Controls.Add(this.labelControl3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(375, 337);
            this.panel2.TabIndex = 0;
            // 
            // ignoreCertErrorsCheckBox
            // 
            this.ignoreCertErrorsCheckBox.Location = new System.Drawing.Point(0, 274);
            this.ignoreCertErrorsCheckBox.Name = "ignoreCertErrorsCheckBox";
            this.ignoreCertErrorsCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ignoreCertErrorsCheckBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.ignoreCertErrorsCheckBox.Properties.Appearance.Options.UseFont = true;
            this.ignoreCertErrorsCheckBox.Properties.Appearance.Options.UseForeColor = true;
            this.ignoreCertErrorsCheckBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.ignoreCertErrorsCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.ignoreCertErrorsCheckBox.Properties.AutoWidth = true;
            this.ignoreCertErrorsCheckBox.Properties.Caption = "Zertifikatsfehler ignorieren";
            this.ignoreCertErrorsCheckBox.Size = new System.Drawing.Size(184, 19);
            this.ignoreCertErrorsCheckBox.TabIndex = 12;
            // 
            // protocolsListBox
            // 
            this.protocolsListBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.protocolsListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.protocolsListBox.Appearance.Options.UseFont = true;
            this.protocolsListBox.CheckOnClick = true;
            this.protocolsListBox.Location = new System.Drawing.Point(135, 37);
            this.protocolsListBox.Name = "protocolsListBox";
            this.protocolsListBox.ShowFocusRect = false;
            this.protocolsListBox.Size = new System.Drawing.Size(240, 74);
            this.protocolsListBox.TabIndex = 3;
            // 
            // WSPConnectionDetailsAdvancedFTPPage2
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Name = "WSPConnectionDetailsAdvancedFTPPage2";
            this.Size = new System.Drawing.Size(375, 337);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSecurityType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAllowedCipherSuites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseCertificate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePassphrase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCertKeyFilePassphrase)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreCertErrorsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolsListBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
