/*
 * Collects the web address, FTP server name, folder, user name and password for FTP publishing,
 * and checks both addresses in the background while the user types. Each edit restarts a timer.
 * When the timer fires or the box loses focus, a BackgroundWorker resolves the host through a
 * cached DNS query and sets a red or green indicator, but only if the box still holds the text
 * that was queried. An edit of the web address can fill the FTP box with a name deduced from it.
 * Initialize loads PublishingServer and WwwAddressHolder into the controls, and ValidateContent
 * and FillControlsToItem check the entries and write them back. The folder chooser and the
 * connection test work on a prepared copy of the server, and the "more" link clicks the parent
 * wizard's Next button.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NorvoFen.Main.AppHost;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EltaTor.Common;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.Main.Pages.Counting;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using SyvaZa.Runtime.Protocols.SftpProtocol;
using NorvoFen.Main.WebAccess;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    public class WSPConnectionDetailsFtpPage : DevExpressXtraUserControlBase, IWspWizardPageContent {

        /// <summary>
        /// Holds one result per exact host string. A ConcurrentDictionary is used because the FTP
        /// worker and the web-address worker can write to it at the same time from pool threads.
        /// </summary>
        private readonly ConcurrentDictionary<string, bool> _dnsResultCache = new ConcurrentDictionary<string, bool>();
        /// <summary>
        /// When set, ftpAddressTextBoxDoCheck does nothing. It is only set while FillItemToControls
        /// runs.
        /// </summary>
        private bool _ignoreFtpServerTextChanged;
        private bool _ignoreWwwServerTextChanged;
        /// <summary>
        /// These hold the trimmed, lower-cased text last handed to each lookup. The completion
        /// handlers compare the box against this text to drop stale results. The FTP value starts
        /// as an empty string, and the web value starts as null.
        /// </summary>
        private string _initialFtpServer = string.Empty, _initialWwwServer;
        /// <summary>
        /// This is the web address before the latest edit. The FTP deduction compares against it.
        /// </summary>
        private string _prevWwwAddressTextBoxValue;
        private readonly bool _hasInternet;
        /// <summary>
        /// When set, loading text into the folder box does not count as a user change.
        /// </summary>
        private bool _ignoreTextBoxServerFolderChanged;
        /// <summary>
        /// Cleared on the first VisibleChanged, so FormClosing is hooked only once.
        /// </summary>
        private bool _isFirstTime = true;

        public WSPConnectionDetailsFtpPage() {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode) {
                wwwAddressStateIndicator.SetState(wwwAddressTextBox, RedGreenLabelControl.RedGreenState.None, null);
                ftpAddressStateIndicator.SetState(ftpAddressTextBox, RedGreenLabelControl.RedGreenState.None, null);
                // This debounces typing. A DNS check runs once the user pauses for the system
                // mouse hover time. Leaving the box runs the check at once.
                ftpTimer.Interval = SystemInformation.MouseHoverTime;
                wwwTimer.Interval = SystemInformation.MouseHoverTime;

                buttonAdvancedSettings.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

                proxyLink.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
                proxyLink.HoverColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

                // This is captured once. Lookups and the red-state rule in ValidateContent use
                // this value, not a fresh check.
                _hasInternet = InternetConnectionChecker.IsConnectedToInternet(false);
            }
        }

        /// <summary>
        /// This is set only by buttonAdvancedSettings_OpenLink, and only while it clicks Next.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ConfigureAdvancedOptions { get; set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WasTestPerformed { get; private set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TestFailed { get; set; }

        public void Initialize() {
            FillItemToControls();
            PerformUpdateUI(null);
            ftpAddressTextBox.Focus();
        }

        /// <summary>
        /// This never blocks moving on. When the advanced options are requested, the chooser is
        /// skipped and the controls are not written back here.
        /// </summary>
        public bool OnWantNext() {
            if (ConfigureAdvancedOptions == false) {
                if (CheckShowFtpFolderChooser()) {
                    FillControlsToItem();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the chooser was shown and closed with OK. If the flag is already
        /// set for this server, or the dialog is cancelled, it returns false.
        /// </summary>
        public bool CheckShowFtpFolderChooser() {
            // There is one flag per trimmed FTP server name. The folder chooser opens
            // automatically only until a folder has been picked in it or typed into the folder box
            // for that server.
            if (EltaTor.Common.ConvertHelper.ToBoolean(MainHost.Instance.Project.SettingsDynamic[this.ftpFolderChangeKey]) == false) {
                if (ShowFtpFolderChooser() == DialogResult.OK) {
                    MainHost.Instance.Project.SettingsDynamic[this.ftpFolderChangeKey] = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The key uses the FTP box's current trimmed text. Example: "ftp.example.com" gives
        /// "everChangedFtpFolder-ftp.example.com", so different server names keep separate flags.
        /// </summary>
        private string ftpFolderChangeKey {
            get { return "everChangedFtpFolder-" + ftpAddressTextBox.Text.Trim(); }
        }

        private DialogResult ShowFtpFolderChooser() {
            using (LookupFtpFolderForm p = new LookupFtpFolderForm()) {
                // The hosting form must implement IWwwAddressHolder, because FindForm's result is
                // cast to it directly.
                p.Initialize(prepare(), (IWwwAddressHolder)FindForm());
                DialogResult zw = p.ShowDialog(this);
                if (zw == DialogResult.OK) {
                    // Setting the text also raises TextChanged, which marks the folder as changed
                    // for this server.
                    textBoxServerFolder.Text = p.SelectedFolder;
                    textBoxServerFolder.PutCaretToEnd();
                    PerformUpdateUI(null);
                }
                return zw;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebPublishingServer PublishingServer { get; set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing is updated in design mode or while the application exits.
            if (false == DesignModeHelper.IsDesignMode && false == MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);
                    // The folder button and the advanced link share one visibility rule,
                    // canAdvancedButtonBeVisible.
                    textBoxServerFolder.Properties.Buttons[0].Visible = buttonAdvancedSettings.Visible = canAdvancedButtonBeVisible;

                    // These only hide the address buttons when a box is empty. Only a Green lookup
                    // result in the completion handlers makes a button visible again.
                    if (string.IsNullOrWhiteSpace(wwwAddressTextBox.Text)) {
                        wwwAddressTextBox.Properties.Buttons[0].Visible = false;
                    }

                    if (string.IsNullOrWhiteSpace(ftpAddressTextBox.Text)) {
                        ftpAddressTextBox.Properties.Buttons[0].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// The advanced link and the folder button appear only when the FTP name has resolved, or
        /// when the machine is offline and no check is possible, and also only when a user name is
        /// entered.
        /// </summary>
        private bool canAdvancedButtonBeVisible => (ftpAddressStateIndicator.GetState() == RedGreenLabelControl.RedGreenState.Green || isOffline) && textBoxUserName.Text.Trim().Length > 0;

        /// <summary>
        /// Unlike _hasInternet, this performs a fresh connectivity check on every read.
        /// </summary>
        private bool isOffline => InternetConnectionChecker.IsConnectedToInternet(false) == false;

        /// <summary>
        /// PublishingServer, its SftpSshSettings and WwwAddressHolder are dereferenced without null
        /// checks, so all three must be set before this runs.
        /// </summary>
        public override void FillItemToControls() {
            if (false == DesignModeHelper.IsDesignMode) {
                base.FillItemToControls();

                // These flags keep the DNS checks from running while the stored values are loaded
                // into the boxes. They are cleared in finally so that an exception cannot leave
                // the checks switched off.
                _ignoreFtpServerTextChanged = true;
                _ignoreWwwServerTextChanged = true;
                try {
                    // The web address is loaded first. Its EditValueChanged handler may put a
                    // deduced name into the FTP box, and loading ServerName right after replaces
                    // that name.
                    wwwAddressTextBox.Text = WwwHelper.MakeDisplayableWwwAddress(((IWspWizardPageContent)this).WwwAddressHolder.WwwAddress);

                    ftpAddressTextBox.Text = PublishingServer.ServerName;

                    // This is saved and restored around the assignment so that loading the folder
                    // does not count as the user having changed it, which would set the per-server
                    // flag in TextChanged.
                    bool oldValue = _ignoreTextBoxServerFolderChanged;
                    _ignoreTextBoxServerFolderChanged = true;
                    textBoxServerFolder.Text = PublishingServer.ServerFolder;
                    _ignoreTextBoxServerFolderChanged = oldValue;

                    textBoxUserName.Text = PublishingServer.UserName;
                    textBoxPassword.Text = PublishingServer.Password;

                    // The password box is shown or hidden to match whether the stored SFTP
                    // settings use a key.
                    NotifySftpChanged(PublishingServer.SftpSshSettings.UseCertificate());

                } finally {
                    _ignoreFtpServerTextChanged = false;
                    _ignoreWwwServerTextChanged = false;
                }
            }
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();

            ((IWspWizardPageContent)this).WwwAddressHolder.WwwAddress = WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim());

            storeToPublishingServerObject(PublishingServer);
        }

        public bool ValidateContent() {
            // The checks run in order: web-address syntax, FTP-name syntax, and then the DNS
            // result. A failed DNS check shows the same message as a bad FTP name.
            if (WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim()) == false) {
                notifyAboutValidationError(Properties.Resources.Str_WebSettingsForm_EnsureHttp);
                wwwAddressTextBox.Focus();
                return false;
            }

            if (WwwHelper.IsValidEnteredFtpAddress(ftpAddressTextBox.Text.Trim()) == false) {
                notifyAboutValidationError(Properties.Resources.SR_WSPConnectionDetailsFtpPage_PleaseEnterServername);
                ftpAddressTextBox.Focus();
                return false;
            }

            // A red indicator blocks only if internet was available when the page was built.
            // Offline, a name that cannot be checked is accepted.
            if (_hasInternet && ftpAddressStateIndicator.GetState() == RedGreenLabelControl.RedGreenState.Red) {
                notifyAboutValidationError(Properties.Resources.SR_WSPConnectionDetailsFtpPage_PleaseEnterServername);
                ftpAddressTextBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// This builds a copy of the server with a new ID and the current entries, for the test and
        /// folder dialogs. The copy gets the entered values; PublishingServer itself receives them
        /// only in FillControlsToItem.
        /// </summary>
        private WebPublishingServer prepare() {
            // The copy belongs to the current project. AutoGenerateID gives it its own ID, so it
            // is not mistaken for the stored server.
            WebPublishingServer result = new WebPublishingServer(MainHost.Instance.Project);
            result.CopyFrom(PublishingServer);
            result.AutoGenerateID();
                ((IWspWizardPageContent)this).WwwAddressHolder.WwwAddress = WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim());

            storeToPublishingServerObject(result);
            return result;
        }

        private void ftpAddressTextBox_TextChanged(object sender, EventArgs e) {

            if (false == DesignModeHelper.IsDesignMode) {
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// This runs only on the first time the page becomes visible. It hooks FormClosing once and
        /// checks any values that are already filled in.
        /// </summary>
        private void WSPConnectionDetailsPage_VisibleChanged(object sender, EventArgs e) {
            // VisibleChanged fires on both showing and hiding, and the FTP box is focused each
            // time. The rest runs only once.
            if (false == DesignModeHelper.IsDesignMode) {
                ftpAddressTextBox.Focus();
                if (_isFirstTime) {
                    _isFirstTime = false;
                    Form form = FindForm();
                    if (form != null) {
                        form.FormClosing += new FormClosingEventHandler(form_FormClosing);
                    }
                    // These lookups start at once instead of waiting for the timer, so stored
                    // values get an indicator as soon as the page first shows.
                    wwwAddressTextBoxDoCheck();
                    ftpAddressTextBoxDoCheck();
                }
            }
        }

        /// <summary>
        /// Before the form closes, this cancels both lookups and pumps messages until they have
        /// finished. That lets their completion handlers run while the controls still exist.
        /// </summary>
        private void form_FormClosing(object sender, FormClosingEventArgs e) {
            if (dnsLookupFtpServerBackgroundWorker.IsBusy || dnsLookupWwwServerBackgroundWorker.IsBusy) {
                dnsLookupFtpServerBackgroundWorker.CancelAsync();
                dnsLookupWwwServerBackgroundWorker.CancelAsync();
                while (dnsLookupFtpServerBackgroundWorker.IsBusy || dnsLookupWwwServerBackgroundWorker.IsBusy) {
                    Thread.Sleep(500);
                    Thread.Sleep(0);
                    Application.DoEvents();
                }
            }
        }

        private void storeToPublishingServerObject(WebPublishingServer publishingServer) {
            // The upload style is always set to one file per page.
            publishingServer.UploadBlockStyle = WebPublishingProtocolUploadBlockStyle.OnePageOneFile;
            // The protocol is taken from the page's own PublishingServer. When the target is
            // PublishingServer itself, this changes nothing. For a prepared copy, it makes sure
            // the protocol matches.
            publishingServer.WebPublishingProtocol = PublishingServer.WebPublishingProtocol;
            publishingServer.ServerName = ftpAddressTextBox.Text.Trim();
            publishingServer.ServerFolder = textBoxServerFolder.Text.Trim();
            publishingServer.UserName = textBoxUserName.Text.Trim();
            // The password is stored untrimmed, while the name, folder and user name are trimmed.
            publishingServer.Password = textBoxPassword.Text;
        }

        private void notifyAboutValidationError(string message) {
            MainHost.Instance.MessageBoxShow(this, message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void wwwAddressTextBox_EditValueChanged(object sender, EventArgs e) {
            // The timer is restarted on every edit, so only the last pause triggers a lookup. The
            // indicator is reset to None until the new result arrives.
            wwwTimer.Stop();

            if (string.IsNullOrWhiteSpace(wwwAddressTextBox.Text)) {
                wwwAddressStateIndicator.SetState(wwwAddressTextBox, RedGreenLabelControl.RedGreenState.None, null);
                wwwAddressTextBox.Properties.Buttons[0].Visible = false;
            }

            wwwAddressStateIndicator.SetState(wwwAddressTextBox, RedGreenLabelControl.RedGreenState.None, null);
            wwwAddressTextBox.Properties.Buttons[0].Visible = false;

            bool isValidWwwAddress = WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim());

            PerformUpdateUI(null);

            if (isValidWwwAddress) {
                // This deduces from the previous web address, not the current one. The FTP box is
                // only overwritten if it is empty or still holds exactly what the old web address
                // would have produced, so a server name the user typed is kept. Because an empty
                // previous value deduces to "ftp.", a box holding just "ftp." is also replaced.
                string ftpAddressDedused = deduceFtpAddress(_prevWwwAddressTextBoxValue);
                if (string.IsNullOrEmpty(ftpAddressTextBox.Text.Trim()) || string.Equals(ftpAddressTextBox.Text.Trim(), ftpAddressDedused, StringComparison.InvariantCultureIgnoreCase)) {

                    string ftpAddress = deduceFtpAddress(wwwAddressTextBox.Text.Trim());
                    ftpAddressTextBox.Text = ftpAddress;
                }
            }
            // This must be stored after the comparison above, because the next edit compares
            // against this value.
            _prevWwwAddressTextBoxValue = wwwAddressTextBox.Text.Trim();

            wwwTimer.Start();
        }

        private static string deduceFtpAddress(string wwwAddress) {
            if (string.IsNullOrEmpty(wwwAddress)) {
                return "ftp.";
            }
            string result;
            if (wwwAddress.StartsWithNoCase("http://www.")) {
                result = "ftp." + wwwAddress.Substring("http://www.".Length);
            } else if (wwwAddress.StartsWithNoCase("https://www.")) {
                result = "ftp." + wwwAddress.Substring("https://www.".Length);
            } else if (wwwAddress.StartsWithNoCase("http://")) {
                result = "ftp." + wwwAddress.Substring("http://".Length);
            } else if (wwwAddress.StartsWithNoCase("https://")) {
                result = "ftp." + wwwAddress.Substring("https://".Length);
            } else if (wwwAddress.StartsWithNoCase("www.")) {
                result = "ftp." + wwwAddress.Substring("www.".Length);
            } else {
                result = "ftp." + wwwAddress;
            }
            int pos = result.IndexOf('/');
            return pos >= 0 ? result.Substring(0, pos) : result;
        }

        private void myHyperLinkEdit2_OpenLink(object sender, OpenLinkEventArgs e) {
            // Marking the event handled suppresses the link's default action. The online command
            // receives the trimmed web address under the key "www".
            e.Handled = true;
            MainHost.Instance.ExecuteOnlineCommand("AssistFillingOutFtpBasics", new Dictionary<string, string> { { "www", wwwAddressTextBox.Text.Trim() } });
        }

        private void dnsLookupFtpServerBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            MainHost.Instance.ApplyCulture();
            string server = e.Argument as string;
            // The result is true when the name resolves. The completion handler runs on the UI
            // thread.
            bool validDns = doDnsQuery(server);
            e.Result = validDns;
        }

        private void dnsLookupFtpServerBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Cancelled or failed runs leave the indicator as it was, which is None after the last
            // edit.
            if (e.Cancelled == false && e.Error == null) {
                if (e.Result is bool) {
                    bool hasProblem = (bool)e.Result;
                    // A lookup result is applied only if the box still holds the name that was
                    // queried, trimmed and lower-cased as in ftpAddressTextBoxDoCheck. Results for
                    // text the user has since changed are dropped. e.Result is true when the name
                    // resolved, and true maps to Green.
                    if (IsHandleCreated && ftpAddressTextBox.Text.Trim().ToLowerInvariant() == _initialFtpServer) {
                        ftpAddressStateIndicator.SetState(ftpAddressTextBox, hasProblem ? RedGreenLabelControl.RedGreenState.Green : RedGreenLabelControl.RedGreenState.Red, hasProblem ? string.Empty : "Der Servername ist ungültig");
                        ftpAddressTextBox.Properties.Buttons[0].Visible = hasProblem;
                        PerformUpdateUI(null);
                    }
                }
            }
        }

        private void dnsLookupWwwServerBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            MainHost.Instance.ApplyCulture();
            string server = e.Argument as string;
            // The address has already been lower-cased by wwwAddressTextBoxDoCheck, so the
            // case-sensitive prefix tests below see lower-case text.
            string domain = getDomainFromUrl(server);
            bool validDns = doDnsQuery(domain);
            e.Result = validDns;
        }

        private static string getDomainFromUrl(string potDomain) {
            if (string.IsNullOrEmpty(potDomain)) {
                return potDomain;
            }
            if (potDomain.StartsWith("www.")) {
                potDomain = "http://" + potDomain;
            } else {
                if (!potDomain.StartsWith("https://") && !potDomain.StartsWith("http://")) {
                    potDomain = "http://" + potDomain;
                }
            }
            // If this or GetLeftPart throws, the worker ends with e.Error set, and the completion
            // handler leaves the indicator unchanged.
            Uri uri = new Uri(potDomain, UriKind.RelativeOrAbsolute);
            return uri.GetLeftPart(System.UriPartial.Authority).RemoveProtocol();

        }

        private void dnsLookupWwwServerBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Cancelled == false && e.Error == null) {
                if (e.Result is bool) {
                    bool hasProblem = (bool)e.Result;
                    // A lookup result is applied only if the box still holds the address that was
                    // queried. Results for an earlier text are dropped. e.Result is true when the
                    // name resolved, and true maps to Green.
                    if (IsHandleCreated && wwwAddressTextBox.Text.Trim().ToLowerInvariant() == _initialWwwServer) {
                        wwwAddressStateIndicator.SetState(wwwAddressTextBox, hasProblem ? RedGreenLabelControl.RedGreenState.Green : RedGreenLabelControl.RedGreenState.Red, hasProblem ? string.Empty : "Die Web-Adresse ist ungültig");
                        wwwAddressTextBox.Properties.Buttons[0].Visible = hasProblem;
                        PerformUpdateUI(null);
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether a host name resolves. Both successes and failures are cached per exact
        /// string, so each name hits DNS at most once for the life of this page. Null or empty
        /// input gives false and is not cached.
        /// </summary>
        private bool doDnsQuery(string domain) {
            if (string.IsNullOrEmpty(domain)) {
                return false;
            }
            bool has;
            if (_dnsResultCache.TryGetValue(domain, out has)) {
                return has;
            }

            {
                IPAddress ipAddress;
                // An IP literal is judged without any DNS query. Only IPv4 and IPv6 addresses
                // count, and the "none" addresses are rejected.
                if (IPAddress.TryParse(domain, out ipAddress)) {
                    has = ipAddress.AddressFamily == AddressFamily.InterNetwork || ipAddress.AddressFamily == AddressFamily.InterNetworkV6;
                    if (has) {
                        has = ipAddress.Equals(IPAddress.None) == false && ipAddress.Equals(IPAddress.IPv6None) == false;
                    }
                    _dnsResultCache[domain] = has;
                    return has;
                }
            }

            try {
                // Names longer than 126 characters are rejected and cached as invalid without a
                // lookup.
                if (string.IsNullOrEmpty(domain) || domain.Length > 126) {
                    _dnsResultCache[domain] = false;
                    return false;
                }
                // Unicode host names are converted to their ASCII (IDN) form before resolving. Any
                // exception from the conversion or the lookup counts as "does not resolve".
                IdnMapping idn = new IdnMapping();
                string iso = idn.GetAscii(domain);
                IPHostEntry ipEntry = Dns.GetHostEntry(iso);
                _dnsResultCache[domain] = true;
                return true;
            } catch (Exception ex) {
                LogCentral.Current.Info(ex, "Error while looking up DNS for domain „{0}“.", domain);
                _dnsResultCache[domain] = false;
                return false;
            }
        }

        /// <summary>
        /// Each edit stops and restarts the timer, so a lookup waits for a pause. The indicator
        /// goes back to None and the test button is hidden until a result arrives.
        /// </summary>
        private void ftpAddressTextBox_EditValueChanged(object sender, EventArgs e) {
            ftpTimer.Stop();

            PerformUpdateUI(null);

            if (string.IsNullOrWhiteSpace(ftpAddressTextBox.Text)) {
                ftpAddressStateIndicator.SetState(ftpAddressTextBox, RedGreenLabelControl.RedGreenState.None, null);
                ftpAddressTextBox.Properties.Buttons[0].Visible = false;
            }

            ftpAddressStateIndicator.SetState(ftpAddressTextBox, RedGreenLabelControl.RedGreenState.None, null);
            ftpAddressTextBox.Properties.Buttons[0].Visible = false;

            ftpTimer.Start();
        }

        private void ftpAddressTextBoxDoCheck() {

            if (_ignoreFtpServerTextChanged == false) {
                // An empty box shows no state. An entry with bad syntax turns Red at once, without
                // a lookup.
                if (string.IsNullOrWhiteSpace(ftpAddressTextBox.Text)) {
                    ftpAddressStateIndicator.SetState(ftpAddressTextBox, RedGreenLabelControl.RedGreenState.None, null);
                } else {
                    if (WwwHelper.IsValidEnteredFtpAddress(ftpAddressTextBox.Text.Trim())) {
                        // CancelAsync does not stop a worker at once. If the worker is still busy,
                        // no new lookup starts here; the running lookup's result is then ignored
                        // by the text match in RunWorkerCompleted, and the timer tries again.
                        if (dnsLookupFtpServerBackgroundWorker.IsBusy) {
                            dnsLookupFtpServerBackgroundWorker.CancelAsync();
                        }
                        if (dnsLookupFtpServerBackgroundWorker.IsBusy == false && _hasInternet) {
                            // The queried name is recorded before the start so that the completion
                            // handler can tell whether its result is still current. Without
                            // internet at construction time, no lookup runs and the indicator
                            // stays None.
                            _initialFtpServer = ftpAddressTextBox.Text.Trim().ToLowerInvariant();
                            dnsLookupFtpServerBackgroundWorker.RunWorkerAsync(_initialFtpServer);
                        } else if (dnsLookupFtpServerBackgroundWorker.IsBusy) {
                            ftpTimer.Start();
                        }
                    } else {
                        ftpAddressStateIndicator.SetState(ftpAddressTextBox, RedGreenLabelControl.RedGreenState.Red, "Der Servername ist ungültig");
                    }
                }
            }
        }

        private void wwwAddressTextBoxDoCheck() {

            if (_ignoreWwwServerTextChanged == false) {
                if (string.IsNullOrWhiteSpace(wwwAddressTextBox.Text)) {
                    wwwAddressStateIndicator.SetState(wwwAddressTextBox, RedGreenLabelControl.RedGreenState.None, null);
                    wwwAddressTextBox.Properties.Buttons[0].Visible = false;
                } else {
                    if (WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim())) {
                        if (dnsLookupWwwServerBackgroundWorker.IsBusy) {
                            dnsLookupWwwServerBackgroundWorker.CancelAsync();
                        }
                        if (dnsLookupWwwServerBackgroundWorker.IsBusy == false && _hasInternet) {
                            // The queried address is recorded before the start so that the
                            // completion handler can tell whether its result is still current.
                            _initialWwwServer = wwwAddressTextBox.Text.Trim().ToLowerInvariant();
                            dnsLookupWwwServerBackgroundWorker.RunWorkerAsync(_initialWwwServer);
                        } else if (dnsLookupWwwServerBackgroundWorker.IsBusy) {
                            wwwTimer.Start();
                        }
                    } else {
                        wwwAddressStateIndicator.SetState(wwwAddressTextBox, RedGreenLabelControl.RedGreenState.Red, "Die Web-Adresse ist ungültig");
                    }
                }
            }
        }

        private void buttonAdvancedSettings_OpenLink(object sender, OpenLinkEventArgs e) {
            e.Handled = true;
            // The flag is true only for the duration of the simulated Next click, so that
            // OnWantNext skips the folder chooser on this path. It is reset right after.
            ConfigureAdvancedOptions = true;
            PerformUpdateUI(null);
            // findParent matches only the exact MyWizardTabControl type, not derived types.
            MyWizardTabControl x = findParent(typeof(MyWizardTabControl)) as MyWizardTabControl;
            x.NextButton.PerformClick();
            ConfigureAdvancedOptions = false;
        }

        /// <summary>
        /// Walks up the Parent chain from the direct parent and returns the first control of
        /// exactly the given type, or null.
        /// </summary>
        private Control findParent(Type type) {

            for (Control parent = Parent; parent != null; parent = parent.Parent) {
                if (parent.GetType() == type) {
                    return parent;
                }
            }
            return null;
        }

        private void textBoxServerFolder_TextChanged(object sender, EventArgs e) {
            // A change the user makes sets the flag for the server currently in the FTP box, so
            // the chooser no longer opens by itself in OnWantNext.
            if (_ignoreTextBoxServerFolderChanged == false) {
                MainHost.Instance.Project.SettingsDynamic[this.ftpFolderChangeKey] = true;
                PerformUpdateUI(null);
            }
        }

        private void textBoxServerFolder_ButtonClick(object sender, ButtonPressedEventArgs e) {
            ShowFtpFolderChooser();
        }

        private void textBoxUserName_EditValueChanged(object sender, EventArgs e) {
            PerformUpdateUI(null);
        }

        private void textBoxPassword_EditValueChanged(object sender, EventArgs e) {
            PerformUpdateUI(null);
        }

        public void FocusFirstField() {
            // The page is selected first so that focus can move into the web-address box inside
            // it.
            Select();
            Focus();
            wwwAddressTextBox.Focus();
            wwwAddressTextBox.PutCaretToEnd();
        }

        /// <summary>
        /// The test runs on a prepared copy. The test counts as performed even if the dialog was
        /// just closed.
        /// </summary>
        private void ftpAddressTextBox_ButtonClick(object sender, ButtonPressedEventArgs e) {
            using (TestConnectionForm p = new TestConnectionForm()) {
                p.Initialize(prepare(), (IWwwAddressHolder)FindForm());
                p.ShowDialog(this);
                TestFailed = p.TestFailed;
            }
            WasTestPerformed = true;
        }

        private void wwwAddressTextBox_ButtonClick(object sender, ButtonPressedEventArgs e) {
            // Opens the full address built by MakeRealWwwAddress, not the displayed text.
            MainHost.Instance.ShellExecute(WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim()));
        }

        private void ftpTimer_Tick(object sender, EventArgs e) {
            // The timer is stopped first, so each pause triggers only one check.
            ftpTimer.Stop();
            ftpAddressTextBoxDoCheck();
        }

        private void wwwTimer_Tick(object sender, EventArgs e) {
            wwwTimer.Stop();
            wwwAddressTextBoxDoCheck();
        }

        private void wwwAddressTextBox_Leave(object sender, EventArgs e) {
            // Leaving a box runs its check at once through the tick handler. The null arguments
            // are not used.
            wwwTimer_Tick(null, null);
        }

        private void ftpAddressTextBox_Leave(object sender, EventArgs e) {
            ftpTimer_Tick(null, null);
        }

        private void proxyLink_OpenLink(object sender, OpenLinkEventArgs e) {
            e.Handled = true;
            // The dialog receives the page's own PublishingServer, not a prepared copy. The page
            // only refreshes its UI after OK.
            using (WebSettingsPublishingProxyServerAdvancedForm p = new WebSettingsPublishingProxyServerAdvancedForm { PublishingServer = PublishingServer }) {
                if (p.ShowDialog(this) == DialogResult.OK) {
                    PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// With a certificate the password is not used, so the box is hidden and a note is shown in
        /// its place.
        /// </summary>
        public void NotifySftpChanged(bool useCertificate) {
            if (useCertificate) {
                textBoxPassword.Visible = false;
                textBoxPassword.FullyHide();
                labelNoPassword.Visible = true;
            } else {
                textBoxPassword.Visible = true;
                textBoxPassword.FullyShow();
                labelNoPassword.Visible = false;
            }
        }

        /// <summary>
        /// Owns the two timers, which are created with it as their container.
        /// </summary>
        private IContainer components = null;
        private MyTextEdit textBoxPassword;
        private MyLabelControl labelPassword;
        private MyLabelControl label4;
        private MyTextEdit textBoxUserName;
        private MyLabelControl label5;
        private MyButtonEdit ftpAddressTextBox;
        private MyLabelControl label2;
        private Panel panel2;
        private MyButtonEdit wwwAddressTextBox;
        private MyLabelControl labelControl1;
        private MyHyperLinkEdit myHyperLinkEdit2;
        /// <summary>
        /// Each worker runs its lookup on a pool thread. Cancellation support is enabled so that
        /// form_FormClosing can request it.
        /// </summary>
        private BackgroundWorker dnsLookupFtpServerBackgroundWorker;
        private MyButtonEdit textBoxServerFolder;
        private MyColoredHyperLinkEdit buttonAdvancedSettings;
        private BackgroundWorker dnsLookupWwwServerBackgroundWorker;
        private RedGreenLabelControl wwwAddressStateIndicator;
        private RedGreenLabelControl ftpAddressStateIndicator;
        /// <summary>
        /// These debounce timers get their interval, the system mouse hover time, in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.Timer ftpTimer;
        private System.Windows.Forms.Timer wwwTimer;
        private MyToolTipController toolTipController;
        private MyColoredHyperLinkEdit proxyLink;
        private MyLabelControl labelNoPassword;

        protected override void Dispose(bool disposing) {
            // Disposing components also disposes the timers. The child controls are disposed
            // through the base class.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires all handlers. The web-address, FTP and folder boxes each
        /// get one glyph button at index 0, and DoUpdateUI and the completion handlers show or hide
        /// it through Buttons[0]. The default texts set here are replaced by FillItemToControls.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WSPConnectionDetailsFtpPage));
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions3 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject9 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject10 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject11 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject12 = new SerializableAppearanceObject();
            textBoxPassword = new MyTextEdit();
            labelPassword = new MyLabelControl();
            label4 = new MyLabelControl();
            textBoxUserName = new MyTextEdit();
            label5 = new MyLabelControl();
            ftpAddressTextBox = new MyButtonEdit();
            label2 = new MyLabelControl();
            panel2 = new Panel();
            ftpAddressStateIndicator = new RedGreenLabelControl();
            wwwAddressStateIndicator = new RedGreenLabelControl();
            proxyLink = new MyColoredHyperLinkEdit();
            buttonAdvancedSettings = new MyColoredHyperLinkEdit();
            textBoxServerFolder = new MyButtonEdit();
            myHyperLinkEdit2 = new MyHyperLinkEdit();
            wwwAddressTextBox = new MyButtonEdit();
            labelControl1 = new MyLabelControl();
            labelNoPassword = new MyLabelControl();
            dnsLookupFtpServerBackgroundWorker = new BackgroundWorker();
            dnsLookupWwwServerBackgroundWorker = new BackgroundWorker();
            ftpTimer = new System.Windows.Forms.Timer(components);
            wwwTimer = new System.Windows.Forms.Timer(components);
            toolTipController = new MyToolTipController();
            ((ISupportInitialize)textBoxPassword).BeginInit();
            ((ISupportInitialize)textBoxPassword.Properties).BeginInit();
            ((ISupportInitialize)textBoxUserName).BeginInit();
            ((ISupportInitialize)textBoxUserName.Properties).BeginInit();
            ((ISupportInitialize)ftpAddressTextBox).BeginInit();
            ((ISupportInitialize)ftpAddressTextBox.Properties).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize)ftpAddressStateIndicator).BeginInit();
            ((ISupportInitialize)wwwAddressStateIndicator).BeginInit();
            ((ISupportInitialize)proxyLink.Properties).BeginInit();
            ((ISupportInitialize)buttonAdvancedSettings.Properties).BeginInit();
            ((ISupportInitialize)textBoxServerFolder).BeginInit();
            ((ISupportInitialize)textBoxServerFolder.Properties).BeginInit();
            ((ISupportInitialize)myHyperLinkEdit2.Properties).BeginInit();
            ((ISupportInitialize)wwwAddressTextBox).BeginInit();
            ((ISupportInitialize)wwwAddressTextBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // textBoxPassword
            // 
            textBoxPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxPassword.CueText = null;
            textBoxPassword.Location = new Point(99, 157);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            textBoxPassword.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            textBoxPassword.Properties.Appearance.Options.UseFont = true;
            textBoxPassword.Properties.Appearance.Options.UseForeColor = true;
            textBoxPassword.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            textBoxPassword.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textBoxPassword.Properties.AutoHeight = false;
            textBoxPassword.Properties.NullValuePrompt = null;
            textBoxPassword.Properties.PasswordChar = '●';
            textBoxPassword.Size = new Size(274, 30);
            textBoxPassword.TabIndex = 8;
            textBoxPassword.EditValueChanged += new EventHandler(textBoxPassword_EditValueChanged);
            // 
            // labelPassword
            // 
            labelPassword.Appearance.BackColor = Color.Transparent;
            labelPassword.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelPassword.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelPassword.Appearance.Options.UseBackColor = true;
            labelPassword.Appearance.Options.UseFont = true;
            labelPassword.Appearance.Options.UseForeColor = true;
            labelPassword.ImeMode = ImeMode.NoControl;
            labelPassword.IsGrayed = false;
            labelPassword.Location = new Point(0, 162);
            labelPassword.Name = "labelPassword";
            labelPassword.Size = new Size(62, 19);
            labelPassword.TabIndex = 7;
            labelPassword.Text = "&Kennwort:";
            // 
            // label4
            // 
            label4.Appearance.BackColor = Color.Transparent;
            label4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label4.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            label4.Appearance.Options.UseBackColor = true;
            label4.Appearance.Options.UseFont = true;
            label4.Appearance.Options.UseForeColor = true;
            label4.ImeMode = ImeMode.NoControl;
            label4.IsGrayed = false;
            label4.Location = new Point(0, 210);
            label4.Name = "label4";
            label4.Size = new Size(65, 19);
            label4.TabIndex = 9;
            label4.Text = "&Zielordner:";
            // 
            // textBoxUserName
            // 
            textBoxUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxUserName.CueText = null;
            textBoxUserName.Location = new Point(99, 120);
            textBoxUserName.Name = "textBoxUserName";
            textBoxUserName.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            textBoxUserName.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            textBoxUserName.Properties.Appearance.Options.UseFont = true;
            textBoxUserName.Properties.Appearance.Options.UseForeColor = true;
            textBoxUserName.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            textBoxUserName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textBoxUserName.Properties.AutoHeight = false;
            textBoxUserName.Properties.NullValuePrompt = null;
            textBoxUserName.Size = new Size(274, 30);
            textBoxUserName.TabIndex = 6;
            textBoxUserName.EditValueChanged += new EventHandler(textBoxUserName_EditValueChanged);
            // 
            // label5
            // 
            label5.Appearance.BackColor = Color.Transparent;
            label5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label5.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            label5.Appearance.Options.UseBackColor = true;
            label5.Appearance.Options.UseFont = true;
            label5.Appearance.Options.UseForeColor = true;
            label5.ImeMode = ImeMode.NoControl;
            label5.IsGrayed = false;
            label5.Location = new Point(0, 125);
            label5.Name = "label5";
            label5.Size = new Size(91, 19);
            label5.TabIndex = 5;
            label5.Text = "&Benutzername:";
            // 
            // ftpAddressTextBox
            // 
            ftpAddressTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ftpAddressTextBox.CueText = "ftp.mywebsite.com";
            ftpAddressTextBox.EditValue = "ftp.meine-website.de";
            ftpAddressTextBox.Location = new Point(99, 37);
            ftpAddressTextBox.Name = "ftpAddressTextBox";
            ftpAddressTextBox.Properties.AllowFocused = false;
            ftpAddressTextBox.Properties.AllowGlyphSkinning = DefaultBoolean.True;
            ftpAddressTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ftpAddressTextBox.Properties.Appearance.Options.UseFont = true;
            ftpAddressTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            ftpAddressTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            ftpAddressTextBox.Properties.AutoHeight = false;
            editorButtonImageOptions1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("editorButtonImageOptions1.SvgImage");
            serializableAppearanceObject1.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            ftpAddressTextBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Testen", null, null, ToolTipAnchor.Default)});
            ftpAddressTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            ftpAddressTextBox.Properties.NullValuePrompt = null;
            ftpAddressTextBox.Size = new Size(274, 30);
            ftpAddressTextBox.TabIndex = 3;
            ftpAddressTextBox.ButtonClick += new ButtonPressedEventHandler(ftpAddressTextBox_ButtonClick);
            ftpAddressTextBox.EditValueChanged += new EventHandler(ftpAddressTextBox_EditValueChanged);
            ftpAddressTextBox.TextChanged += new EventHandler(ftpAddressTextBox_TextChanged);
            ftpAddressTextBox.Leave += new EventHandler(ftpAddressTextBox_Leave);
            // 
            // label2
            // 
            label2.Appearance.BackColor = Color.Transparent;
            label2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            label2.Appearance.Options.UseBackColor = true;
            label2.Appearance.Options.UseFont = true;
            label2.Appearance.Options.UseForeColor = true;
            label2.ImeMode = ImeMode.NoControl;
            label2.IsGrayed = false;
            label2.Location = new Point(0, 42);
            label2.Name = "label2";
            label2.Size = new Size(75, 19);
            label2.TabIndex = 2;
            label2.Text = "&Servername:";
            // 
            // panel2
            // 
            panel2.Controls.Add(ftpAddressStateIndicator);
            panel2.Controls.Add(wwwAddressStateIndicator);
            panel2.Controls.Add(proxyLink);
            panel2.Controls.Add(buttonAdvancedSettings);
            panel2.Controls.Add(textBoxServerFolder);
            panel2.Controls.Add(myHyperLinkEdit2);
            panel2.Controls.Add(wwwAddressTextBox);
            panel2.Controls.Add(labelControl1);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(ftpAddressTextBox);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(textBoxPassword);
            panel2.Controls.Add(textBoxUserName);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(labelNoPassword);
            panel2.Controls.Add(labelPassword);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new System.Windows.Forms.Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(397, 272);
            panel2.TabIndex = 0;
            // 
            // ftpAddressStateIndicator
            // 
            ftpAddressStateIndicator.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ftpAddressStateIndicator.BackColor = Color.Transparent;
            ftpAddressStateIndicator.Image = (Image)resources.GetObject("ftpAddressStateIndicator.Image");
            ftpAddressStateIndicator.ImeMode = ImeMode.NoControl;
            ftpAddressStateIndicator.Location = new Point(376, 42);
            ftpAddressStateIndicator.Name = "ftpAddressStateIndicator";
            ftpAddressStateIndicator.Size = new Size(21, 17);
            ftpAddressStateIndicator.SizeMode = PictureBoxSizeMode.CenterImage;
            ftpAddressStateIndicator.TabIndex = 12;
            ftpAddressStateIndicator.TabStop = false;
            // 
            // wwwAddressStateIndicator
            // 
            wwwAddressStateIndicator.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            wwwAddressStateIndicator.BackColor = Color.Transparent;
            wwwAddressStateIndicator.Image = (Image)resources.GetObject("wwwAddressStateIndicator.Image");
            wwwAddressStateIndicator.ImeMode = ImeMode.NoControl;
            wwwAddressStateIndicator.Location = new Point(376, 5);
            wwwAddressStateIndicator.Name = "wwwAddressStateIndicator";
            wwwAddressStateIndicator.Size = new Size(21, 17);
            wwwAddressStateIndicator.SizeMode = PictureBoxSizeMode.CenterImage;
            wwwAddressStateIndicator.TabIndex = 12;
            wwwAddressStateIndicator.TabStop = false;
            // 
            // proxyLink
            // 
            proxyLink.AllowAutoWidth = true;
            proxyLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            proxyLink.CausesValidation = false;
            proxyLink.EditValue = "Proxy";
            proxyLink.HoverColor = Color.FromArgb(54, 59, 67);
            proxyLink.Location = new Point(311, 245);
            proxyLink.Name = "proxyLink";
            proxyLink.Properties.AllowFocused = false;
            proxyLink.Properties.Appearance.BackColor = Color.Transparent;
            proxyLink.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            proxyLink.Properties.Appearance.ForeColor = Color.FromArgb(175, 175, 175);
            proxyLink.Properties.Appearance.Options.UseBackColor = true;
            proxyLink.Properties.Appearance.Options.UseFont = true;
            proxyLink.Properties.Appearance.Options.UseForeColor = true;
            proxyLink.Properties.Appearance.Options.UseTextOptions = true;
            proxyLink.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            proxyLink.Properties.BorderStyle = BorderStyles.NoBorder;
            proxyLink.Properties.ReadOnly = true;
            proxyLink.Size = new Size(62, 24);
            proxyLink.TabIndex = 12;
            proxyLink.TabStop = false;
            proxyLink.OpenLink += new OpenLinkEventHandler(proxyLink_OpenLink);
            // 
            // buttonAdvancedSettings
            // 
            buttonAdvancedSettings.AllowAutoWidth = true;
            buttonAdvancedSettings.CausesValidation = false;
            buttonAdvancedSettings.EditValue = "Mehr";
            buttonAdvancedSettings.HoverColor = Color.Empty;
            buttonAdvancedSettings.Location = new Point(99, 245);
            buttonAdvancedSettings.Name = "buttonAdvancedSettings";
            buttonAdvancedSettings.Properties.AllowFocused = false;
            buttonAdvancedSettings.Properties.Appearance.BackColor = Color.Transparent;
            buttonAdvancedSettings.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonAdvancedSettings.Properties.Appearance.ForeColor = SystemColors.ControlText;
            buttonAdvancedSettings.Properties.Appearance.Options.UseBackColor = true;
            buttonAdvancedSettings.Properties.Appearance.Options.UseFont = true;
            buttonAdvancedSettings.Properties.Appearance.Options.UseForeColor = true;
            buttonAdvancedSettings.Properties.BorderStyle = BorderStyles.NoBorder;
            buttonAdvancedSettings.Properties.ReadOnly = true;
            buttonAdvancedSettings.Size = new Size(69, 24);
            buttonAdvancedSettings.TabIndex = 11;
            buttonAdvancedSettings.TabStop = false;
            buttonAdvancedSettings.OpenLink += new OpenLinkEventHandler(buttonAdvancedSettings_OpenLink);
            // 
            // textBoxServerFolder
            // 
            textBoxServerFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxServerFolder.CueText = null;
            textBoxServerFolder.EditValue = "/";
            textBoxServerFolder.Location = new Point(99, 205);
            textBoxServerFolder.Name = "textBoxServerFolder";
            textBoxServerFolder.Properties.AllowFocused = false;
            textBoxServerFolder.Properties.AllowGlyphSkinning = DefaultBoolean.True;
            textBoxServerFolder.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            textBoxServerFolder.Properties.Appearance.Options.UseFont = true;
            textBoxServerFolder.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            textBoxServerFolder.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textBoxServerFolder.Properties.AutoHeight = false;
            editorButtonImageOptions2.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("editorButtonImageOptions2.SvgImage");
            serializableAppearanceObject5.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject5.Options.UseForeColor = true;
            serializableAppearanceObject5.Options.UseTextOptions = true;
            serializableAppearanceObject6.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject6.Options.UseForeColor = true;
            serializableAppearanceObject6.Options.UseTextOptions = true;
            serializableAppearanceObject7.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject7.Options.UseForeColor = true;
            serializableAppearanceObject7.Options.UseTextOptions = true;
            serializableAppearanceObject8.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject8.Options.UseForeColor = true;
            serializableAppearanceObject8.Options.UseTextOptions = true;
            textBoxServerFolder.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Auswählen", null, null, ToolTipAnchor.Default)});
            textBoxServerFolder.Properties.ContextImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            textBoxServerFolder.Properties.NullValuePrompt = null;
            textBoxServerFolder.Size = new Size(274, 30);
            textBoxServerFolder.TabIndex = 10;
            textBoxServerFolder.ButtonClick += new ButtonPressedEventHandler(textBoxServerFolder_ButtonClick);
            textBoxServerFolder.TextChanged += new EventHandler(textBoxServerFolder_TextChanged);
            // 
            // myHyperLinkEdit2
            // 
            myHyperLinkEdit2.AllowAutoWidth = true;
            myHyperLinkEdit2.CausesValidation = false;
            myHyperLinkEdit2.EditValue = "Möchten Sie Unterstützung beim Ausfüllen?";
            myHyperLinkEdit2.HoverColor = Color.Empty;
            myHyperLinkEdit2.Location = new Point(99, 81);
            myHyperLinkEdit2.Name = "myHyperLinkEdit2";
            myHyperLinkEdit2.Properties.AllowFocused = false;
            myHyperLinkEdit2.Properties.Appearance.BackColor = Color.Transparent;
            myHyperLinkEdit2.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myHyperLinkEdit2.Properties.Appearance.ForeColor = Color.FromArgb(0, 98, 163);
            myHyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
            myHyperLinkEdit2.Properties.Appearance.Options.UseFont = true;
            myHyperLinkEdit2.Properties.Appearance.Options.UseForeColor = true;
            myHyperLinkEdit2.Properties.BorderStyle = BorderStyles.NoBorder;
            myHyperLinkEdit2.Properties.ReadOnly = true;
            myHyperLinkEdit2.Size = new Size(284, 24);
            myHyperLinkEdit2.TabIndex = 4;
            myHyperLinkEdit2.TabStop = false;
            myHyperLinkEdit2.OpenLink += new OpenLinkEventHandler(myHyperLinkEdit2_OpenLink);
            // 
            // wwwAddressTextBox
            // 
            wwwAddressTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wwwAddressTextBox.CueText = "www.mywebsite.com";
            wwwAddressTextBox.Location = new Point(99, 0);
            wwwAddressTextBox.Name = "wwwAddressTextBox";
            wwwAddressTextBox.Properties.AllowFocused = false;
            wwwAddressTextBox.Properties.AllowGlyphSkinning = DefaultBoolean.True;
            wwwAddressTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            wwwAddressTextBox.Properties.Appearance.Options.UseFont = true;
            wwwAddressTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            wwwAddressTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            wwwAddressTextBox.Properties.AutoHeight = false;
            editorButtonImageOptions3.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("editorButtonImageOptions3.SvgImage");
            serializableAppearanceObject9.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject9.Options.UseForeColor = true;
            serializableAppearanceObject9.Options.UseTextOptions = true;
            serializableAppearanceObject10.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject10.Options.UseForeColor = true;
            serializableAppearanceObject10.Options.UseTextOptions = true;
            serializableAppearanceObject11.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject11.Options.UseForeColor = true;
            serializableAppearanceObject11.Options.UseTextOptions = true;
            serializableAppearanceObject12.ForeColor = Color.FromArgb(54, 59, 67);
            serializableAppearanceObject12.Options.UseForeColor = true;
            serializableAppearanceObject12.Options.UseTextOptions = true;
            wwwAddressTextBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Öffnen", null, null, ToolTipAnchor.Default)});
            wwwAddressTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            wwwAddressTextBox.Properties.NullValuePrompt = null;
            wwwAddressTextBox.Size = new Size(274, 30);
            wwwAddressTextBox.TabIndex = 1;
            wwwAddressTextBox.ButtonClick += new ButtonPressedEventHandler(wwwAddressTextBox_ButtonClick);
            wwwAddressTextBox.EditValueChanged += new EventHandler(wwwAddressTextBox_EditValueChanged);
            wwwAddressTextBox.Leave += new EventHandler(wwwAddressTextBox_Leave);
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.IsGrayed = false;
            labelControl1.Location = new Point(0, 5);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(85, 19);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Web-Adresse:";
            // 
            // labelNoPassword
            // 
            labelNoPassword.Appearance.BackColor = Color.Transparent;
            labelNoPassword.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelNoPassword.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelNoPassword.Appearance.Options.UseBackColor = true;
            labelNoPassword.Appearance.Options.UseFont = true;
            labelNoPassword.Appearance.Options.UseForeColor = true;
            labelNoPassword.ImeMode = ImeMode.NoControl;
            labelNoPassword.IsGrayed = true;
            labelNoPassword.Location = new Point(99, 162);
            labelNoPassword.Name = "labelNoPassword";
            labelNoPassword.Size = new Size(233, 19);
            labelNoPassword.TabIndex = 7;
            labelNoPassword.Text = "(deaktiviert, weil Zertifikat ausgewählt)";
            labelNoPassword.Visible = false;
            // 
            // dnsLookupFtpServerBackgroundWorker
            // 
            dnsLookupFtpServerBackgroundWorker.WorkerSupportsCancellation = true;
            dnsLookupFtpServerBackgroundWorker.DoWork += new DoWorkEventHandler(dnsLookupFtpServerBackgroundWorker_DoWork);
            dnsLookupFtpServerBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dnsLookupFtpServerBackgroundWorker_RunWorkerCompleted);
            // 
            // dnsLookupWwwServerBackgroundWorker
            // 
            dnsLookupWwwServerBackgroundWorker.WorkerSupportsCancellation = true;
            dnsLookupWwwServerBackgroundWorker.DoWork += new DoWorkEventHandler(dnsLookupWwwServerBackgroundWorker_DoWork);
            dnsLookupWwwServerBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dnsLookupWwwServerBackgroundWorker_RunWorkerCompleted);
            // 
            // ftpTimer
            // 
            ftpTimer.Tick += new EventHandler(ftpTimer_Tick);
            // 
            // wwwTimer
            // 
            wwwTimer.Tick += new EventHandler(wwwTimer_Tick);
            // 
            // toolTipController
            // 
            toolTipController.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            toolTipController.Appearance.BorderColor = Color.FromArgb(186, 186, 186);
            toolTipController.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            toolTipController.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            toolTipController.Appearance.Options.UseBackColor = true;
            toolTipController.Appearance.Options.UseBorderColor = true;
            toolTipController.Appearance.Options.UseFont = true;
            toolTipController.Appearance.Options.UseForeColor = true;
            toolTipController.Appearance.Options.UseTextOptions = true;
            toolTipController.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            toolTipController.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            toolTipController.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            toolTipController.RoundRadius = 3;
            toolTipController.ShowBeak = true;
            // 
            // WSPConnectionDetailsFtpPage
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(panel2);
            Name = "WSPConnectionDetailsFtpPage";
            Size = new Size(397, 272);
            VisibleChanged += new EventHandler(WSPConnectionDetailsPage_VisibleChanged);
            ((ISupportInitialize)textBoxPassword.Properties).EndInit();
            ((ISupportInitialize)textBoxPassword).EndInit();
            ((ISupportInitialize)textBoxUserName.Properties).EndInit();
            ((ISupportInitialize)textBoxUserName).EndInit();
            ((ISupportInitialize)ftpAddressTextBox.Properties).EndInit();
            ((ISupportInitialize)ftpAddressTextBox).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)ftpAddressStateIndicator).EndInit();
            ((ISupportInitialize)wwwAddressStateIndicator).EndInit();
            ((ISupportInitialize)proxyLink.Properties).EndInit();
            ((ISupportInitialize)buttonAdvancedSettings.Properties).EndInit();
            ((ISupportInitialize)textBoxServerFolder.Properties).EndInit();
            ((ISupportInitialize)textBoxServerFolder).EndInit();
            ((ISupportInitialize)myHyperLinkEdit2.Properties).EndInit();
            ((ISupportInitialize)wwwAddressTextBox.Properties).EndInit();
            ((ISupportInitialize)wwwAddressTextBox).EndInit();
            ResumeLayout(false);
        }
    }
}
