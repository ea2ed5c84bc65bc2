/*
 * Implements a wizard page where the user enters the web address of a server that receives files
 * through a server-side script, checks that the host name resolves in DNS, and builds the server
 * package to copy there. Typing clears the state indicator and restarts a short timer. The timer
 * tick, or leaving the box, calls wwwAddressTextBoxDoCheck, which checks the format and starts the
 * DNS worker. The worker's completion colours the indicator, and DoUpdateUI enables the package
 * button only while it is green. PublishingServer and WwwAddressHolder must be assigned before
 * Initialize, because loading and storing read both. The two API keys live in string fields that
 * are generated on demand and shared by storing and package creation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using EltaTor.Logging;
using ZetaLongPaths; 
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.Main.Pages;
using Counting = NorvoFen.Main.Pages.Counting;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeApp.AppHost;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
	/// <summary>
	/// The public and interface members are the entry points from outside; everything else runs
	/// from the control events wired in InitializeComponent.
	/// </summary>
	public class WSPConnectionDetailsPhpFileTransferPage : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, IWspWizardPageContent
	{
		/// <summary>
		/// Checked only by wwwAddressTextBoxDoCheck; the text-changed handler ignores it and still
		/// resets the indicator and restarts the timer.
		/// </summary>
		private bool _ignoreWwwServerTextChanged;
		
		/// <summary>
		/// Becomes false on the first VisibleChanged outside design mode, so the one-time setup
		/// there runs once.
		/// </summary>
		private bool _isFirstTime = true;
		
		/// <summary>
		/// Trimmed, lower-cased address of the most recently started lookup; null until the first
		/// lookup starts.
		/// </summary>
		private string _initialWwwServer;		
		
		/// <summary>
		/// A plain string holding the first key, not an editor control; it is filled from settings
		/// or generated by checkCreateApiKey.
		/// </summary>
		private string _apiKey1TextEdit;
		
		/// <summary>
		/// Second key, handled exactly like the first.
		/// </summary>
		private string _apiKey2TextEdit;
		
		/// <summary>
		/// Becomes true inside the package worker; it reaches the settings only when
		/// storeToPublishingServerObject runs afterwards.
		/// </summary>
		private bool _didCreatePackage;
		
		/// <summary>
		/// Stays false in design mode, where the constructor skips the check.
		/// </summary>
		private readonly bool _hasInternet;
		
		private System.Windows.Forms.Panel panel2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit expect100ContinueCheckBox;
		private Counting.RedGreenLabelControl wwwAddressStateIndicator;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit wwwAddressTextBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
		private System.ComponentModel.BackgroundWorker dnsLookupWwwServerBackgroundWorker;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCreateZip;
		private System.Windows.Forms.Timer wwwTimer;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController toolTipController;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit proxyLink;
		/// <summary>
		/// Maps the domain string passed to doDnsQuery to its result, with no expiry; because the
		/// address is lower-cased before the lookup, differently cased entries share one key.
		/// </summary>
		private readonly Dictionary<string, bool> _dnsResultCache = new Dictionary<string, bool>();
		private System.ComponentModel.IContainer components = null;
		
		public WSPConnectionDetailsPhpFileTransferPage()
		{
			InitializeComponent();
			if (!DesignModeHelper.IsDesignMode)
			{
				wwwAddressStateIndicator.SetState(wwwAddressTextBox, Counting.RedGreenLabelControl.RedGreenState.None, null);
				// The delay after typing before the address is checked equals the system
				// mouse-hover time.
				wwwTimer.Interval = SystemInformation.MouseHoverTime;
				// Connectivity is sampled once here; a connection that appears later is not
				// noticed by this page.
				_hasInternet = WebAccess.InternetConnectionChecker.IsConnectedToInternet(false);
			}
		}
		/// <summary>
		/// FillItemToControls must run before PerformUpdateUI so the enabled states reflect the
		/// loaded address.
		/// </summary>
		public void Initialize()
		{
			InitiallyFillLists();
			FillItemToControls();
			PerformUpdateUI();
			wwwAddressTextBox.Focus();
		}

		/// <summary>
		/// Returns true even if no package has been built.
		/// </summary>
		public bool OnWantNext()
		{
			return true;
		}
		/// <summary>
		/// Read in FillItemToControls and written in FillControlsToItem; the attributes keep the
		/// designer from serialising this runtime-only value.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebPublishingServer PublishingServer { get; set; }
		/// <summary>
		/// Receives the normalised address from FillControlsToItem and
		/// storeToPublishingServerObject.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }
		/// <summary>
		/// With text present the button follows the indicator exactly: green enables it, red or
		/// none disables it. With empty text the open button is hidden as well.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignModeHelper.IsDesignMode && !AppHost.MainHost.Instance.IsExiting &&
			   UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				if (string.IsNullOrWhiteSpace(wwwAddressTextBox.Text))
				{
					wwwAddressTextBox.Properties.Buttons[0].Visible = false;
					buttonCreateZip.Enabled = false;
				}else{
					// The package can be built only after a successful lookup has turned the
					// indicator green.
					buttonCreateZip.Enabled = wwwAddressStateIndicator.GetState() == Counting.RedGreenLabelControl.RedGreenState.Green;
				}
			}
		}
		/// <summary>
		/// The finally block clears the flag even if reading a settings property throws.
		/// </summary>
		public override void FillItemToControls()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				base.FillItemToControls();
				// Suppresses the address check while the stored values are loaded into the
				// controls.
				_ignoreWwwServerTextChanged = true;
				try
				{
					wwwAddressTextBox.Text = ((IWspWizardPageContent) this).WwwAddressHolder.WwwAddress;
					_apiKey1TextEdit = this.PublishingServer.SatelliteFileTransferSettings.ApiKey1;
					_apiKey2TextEdit = this.PublishingServer.SatelliteFileTransferSettings.ApiKey2;
					expect100ContinueCheckBox.Checked = this.PublishingServer.SatelliteFileTransferSettings.Expect100Continue;
					_didCreatePackage = this.PublishingServer.SatelliteFileTransferSettings.DidCreateServerPackage;
					// Generates keys when none are stored, so both keys are set before the package
					// is built or saved.
					checkCreateApiKey();
				}
				finally
				{
					_ignoreWwwServerTextChanged = false;
				}
			}
		}

		/// <summary>
		/// The address is written here and again inside storeToPublishingServerObject, both times
		/// through MakeRealWwwAddress.
		/// </summary>
		public override void FillControlsToItem()
		{
			base.FillControlsToItem();
			((IWspWizardPageContent) this).WwwAddressHolder.WwwAddress =
				WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim());
			storeToPublishingServerObject(this.PublishingServer);
		}
		/// <summary>
		/// Only the address format is checked here; a red DNS result does not block it.
		/// </summary>
		public bool ValidateContent()
		{
			if (!WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim()))
			{
				notifyAboutValidationError(NorvoFen.Main.Properties.Resources.Str_WebSettingsForm_EnsureHttp);
				wwwAddressTextBox.Focus();
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Resets the upload block style and server folder, then writes the trimmed keys, the
		/// checkbox and the proxy. The protocol is copied from the page's own server object, so
		/// when the parameter is that same object this assignment changes nothing.
		/// </summary>
		private void storeToPublishingServerObject(WebPublishingServer publishingServer)
		{
			publishingServer.UploadBlockStyle = default(WebPublishingProtocolUploadBlockStyle);
			publishingServer.WebPublishingProtocol = this.PublishingServer.WebPublishingProtocol;
			
			publishingServer.ServerFolder = string.Empty;
			checkCreateApiKey();
			publishingServer.SatelliteFileTransferSettings.ApiKey1 = _apiKey1TextEdit.Trim();
			publishingServer.SatelliteFileTransferSettings.ApiKey2 = _apiKey2TextEdit.Trim();
			publishingServer.SatelliteFileTransferSettings.Expect100Continue = expect100ContinueCheckBox.Checked;
			// This flag is written to the page's own server object, not to the parameter, so a
			// temporary server object passed from buttonCreateZip_Click does not receive it.
			this.PublishingServer.SatelliteFileTransferSettings.DidCreateServerPackage = _didCreatePackage;
			
			// Copies the application-wide proxy, which the proxy link below may change.
			publishingServer.SatelliteFileTransferSettings.SetProxySettings(WebServiceManager.Current.WebProxy);
			
			((IWspWizardPageContent) this).WwwAddressHolder.WwwAddress =
				WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim());
		}
		/// <summary>
		/// The first visibility change also runs the address check, so a stored address gets
		/// coloured without any typing.
		/// </summary>
		private void WSPConnectionDetailsPage_VisibleChanged(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				// The FormClosing handler is attached on the first visibility change only, because
				// FindForm returns null until the page sits inside a form.
				if(_isFirstTime)
				{
					_isFirstTime = false;
					Form form = FindForm();
					if (form != null)
					{
						form.FormClosing += form_FormClosing;
					}
					wwwAddressTextBoxDoCheck();
				}
			}
		}
		/// <summary>
		/// Polls every 500 ms. Thread.Sleep(0) gives up the rest of the time slice before pending
		/// messages are pumped.
		/// </summary>
		private void form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Waits for the lookup to stop before the form closes, so the completion handler does
			// not run against disposed controls; DoEvents lets the worker's completion be
			// delivered on this UI thread.
			if(dnsLookupWwwServerBackgroundWorker.IsBusy)
			{
				dnsLookupWwwServerBackgroundWorker.CancelAsync();
				while(dnsLookupWwwServerBackgroundWorker.IsBusy)
				{
					Thread.Sleep(500);
					Thread.Sleep(0);
					Application.DoEvents();
				}
			}
		}
		/// <summary>
		/// Shows the message with an exclamation icon and the application title, owned by this
		/// page.
		/// </summary>
		private void notifyAboutValidationError(string message)
		{
			AppHost.MainHost.Instance.MessageBoxShow(this, message,
														 RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
														 MessageBoxIcon.Exclamation);
		}
		/// <summary>
		/// Any edit clears the indicator and disables the package button; the check runs only after
		/// the timer delay, so a lookup does not start on every keystroke.
		/// </summary>
		private void wwwAddressTextBox_EditValueChanged(object sender, EventArgs e)
		{
			// Stopping first restarts the delay on every keystroke; with a 400 ms hover time,
			// typing a key every 200 ms delays the check until the user pauses.
			wwwTimer.Stop();
			buttonCreateZip.Enabled = false;
			// Both branches clear the indicator and hide the open button until a new check
			// completes.
			if (string.IsNullOrWhiteSpace(wwwAddressTextBox.Text))
			{
				wwwAddressStateIndicator.SetState(wwwAddressTextBox, Counting.RedGreenLabelControl.RedGreenState.None, null);
				wwwAddressTextBox.Properties.Buttons[0].Visible = false;
			} else
			{
				wwwAddressStateIndicator.SetState(wwwAddressTextBox, Counting.RedGreenLabelControl.RedGreenState.None, null);
				wwwAddressTextBox.Properties.Buttons[0].Visible = false;
			}				
			PerformUpdateUI();
			// Set again after PerformUpdateUI, so the button stays disabled whatever DoUpdateUI
			// decided.
			buttonCreateZip.Enabled = false;
			wwwTimer.Start();
		}

		/// <summary>
		/// CancellationPending is not polled here and e.Cancel is never set, so a cancelled lookup
		/// still runs until the DNS call returns, and its result is then filtered by the text
		/// comparison in the completion handler.
		/// </summary>
		private void dnsLookupWwwServerBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread does not inherit the UI culture, so it is applied here first.
			AppHost.MainHost.Instance.ApplyCulture();
			string url = e.Argument as string;
			string domain = getDomainFromUrl(url);
			e.Result = doDnsQuery(domain);
		}
		
		private static string getDomainFromUrl(string potDomain)
		{
			if (string.IsNullOrEmpty(potDomain))
			{
				return potDomain;
			}
			if (potDomain.StartsWith("www."))
			{
				potDomain = "http://" + potDomain;
			}
			else if (!potDomain.StartsWith("https://") && !potDomain.StartsWith("http://"))
			{
				potDomain = "http://" + potDomain;
			}
			Uri uri = new Uri(potDomain, UriKind.RelativeOrAbsolute);
			return ProducerUrlHelper.RemoveProtocol(uri.GetLeftPart(UriPartial.Authority));
		}
		/// <summary>
		/// On an error or cancellation the indicator keeps its state, but the UI is still
		/// refreshed.
		/// </summary>
		private void dnsLookupWwwServerBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled && e.Error == null && e.Result is bool)
			{
				bool addressIsValid = (bool) e.Result;
				// Apply the result only if the box still holds the address this lookup was started
				// for; a lookup that finishes after the user typed on must not colour the new
				// text.
				if (IsHandleCreated && wwwAddressTextBox.Text.Trim().ToLowerInvariant() == _initialWwwServer)
				{
					if (addressIsValid)
					{
						wwwAddressStateIndicator.SetState(wwwAddressTextBox, Counting.RedGreenLabelControl.RedGreenState.Green, string.Empty);
					}
					else
					{
						wwwAddressStateIndicator.SetState(wwwAddressTextBox, Counting.RedGreenLabelControl.RedGreenState.Red, "Die Web-Adresse ist ungültig");
					}
					wwwAddressTextBox.Properties.Buttons[0].Visible = addressIsValid;
				}
			}
			PerformUpdateUI();
		}
		/// <summary>
		/// Cache hits return before any lookup. Failures from IdnMapping, for example an invalid
		/// label, land in the same catch as DNS failures and are cached as false.
		/// </summary>
		private bool doDnsQuery(string domain)
		{
			if (string.IsNullOrEmpty(domain))
			{
				return false;
			}
			bool cached;
			// The cache is written from the worker thread; the shared worker runs one lookup at a
			// time, so writes do not overlap.
			if (_dnsResultCache.TryGetValue(domain, out cached))
			{
				return cached;
			}
			try
			{
				// Inputs longer than 126 characters are rejected without a lookup and cached as
				// false.
				if (string.IsNullOrEmpty(domain) || domain.Length > 126)
				{
					_dnsResultCache[domain] = false;
					return false;
				}
				// Internationalised names are converted to their ASCII form before the lookup,
				// because the resolver expects ASCII labels.
				string asciiDomain = new IdnMapping().GetAscii(domain);
				// The returned entry is not used; a lookup that does not throw counts as a valid
				// address.
				Dns.GetHostEntry(asciiDomain);
				_dnsResultCache[domain] = true;
				return true;
			}
			catch (Exception ex)
			{
				// Any lookup failure is logged at info level and cached as false, so the same name
				// is not looked up again while this page lives.
				LogCentral.Current.Info("Error while looking up DNS for domain „" + domain + "“.", ex);
				_dnsResultCache[domain] = false;
				return false;
			}
		}
		
		/// <summary>
		/// checkCreateApiKey runs before the lambda is built, so the worker reads two non-empty
		/// keys. The holder gets the trimmed text as typed, not the MakeRealWwwAddress form used
		/// elsewhere.
		/// </summary>
		private void buttonCreateZip_Click(object sender, EventArgs e)
		{
			ZlpDirectoryInfo pathOfZipFile = null;
			
			checkCreateApiKey();
			
			// The package is built from a fresh server object filled from the current controls, so
			// the settings used are those shown even if the wizard is not yet saved.
			WebPublishingServer _Server = new WebPublishingServer(AppHost.MainHost.Instance.Project);
			storeToPublishingServerObject(_Server);
			SimpleWwwAddressHolder wwwHolder = new SimpleWwwAddressHolder(wwwAddressTextBox.Text.Trim());
			
			var longProgressGuiParameters = new NorvoFen.RuntimeGui.Progress.BackgroundWorkerLongProgressGuiParameters();
			// The progress window is owned by the active form, appears only if the work lasts
			// longer than the default delay, and offers cancellation.
			longProgressGuiParameters.OwnerForm = NorvoFen.Main.AppHost.MainHost.GetIntelligentActiveForm();
			longProgressGuiParameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
			longProgressGuiParameters.CancellationMode = ProgressCancellationMode.WorkerSupportsCancellation;
			// Runs on a worker thread, so the culture is applied there too; the keys are read from
			// fields that checkCreateApiKey has just filled.
			longProgressGuiParameters.Worker = new DoWorkEventHandler(
				(workerSender, workerArgs)=>
				{
					NorvoFen.Main.AppHost.MainHost.Instance.ApplyCulture();
					var creator = new SatelliteFileTransferPublishPackageCreator(_Server, wwwHolder, _apiKey1TextEdit.Trim(), _apiKey2TextEdit.Trim(), NorvoFen.Main.AppHost.MainHost.Instance);
					// pathOfZipFile is captured by the lambda, assigned on the worker thread and
					// read after the using block.
					pathOfZipFile = creator.Create();
					_didCreatePackage = true;
				});
			// The using block only constructs and disposes the progress GUI; the code after it
			// expects the work to be finished when this block ends.
			using (var progress2 = new BackgroundWorkerLongProgressGui(longProgressGuiParameters))
			{
			}
			
			// If the work failed or was cancelled, pathOfZipFile stays null and the else branch
			// throws.
			if (pathOfZipFile.SafeExists())
			{
				// The OK button is relabelled; the folder is opened below after the box closes,
				// and the dialog result is not checked.
				NorvoFen.Main.AppHost.MainHost.Instance.MessageBoxShow(new NorvoFen.ExtendedControls.Core.Specialized.MessageBox.MyMessageBoxInformation {
					AllowToolTipOnText = false,Owner = NorvoFen.Main.AppHost.MainHost.GetIntelligentActiveForm(),
					Text = "Dateien erfolgreich erstellt." + System.Environment.NewLine +
					System.Environment.NewLine + "<href=" + NorvoFen.RuntimeApp.AppHost.RuntimeAppBaseHost.GetOnlineCommandUrl("PhpFileTransferInfoCopyManually") + ">Kopieren Sie die Dateien auf Ihren Server, so wie im Handbuch beschrieben</href>." + System.Environment.NewLine +System.Environment.NewLine + 
"Klicken Sie <i>anschließend</i> auf \"Weiter\".",
					Caption = NorvoFen.RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
					Buttons = System.Windows.Forms.MessageBoxButtons.OK, Icon = System.Windows.Forms.MessageBoxIcon.Asterisk,
					DefaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button2
				}.SetButtonText(System.Windows.Forms.DialogResult.OK,"Dateien anzeigen"));
				
				// Opens the folder containing the created files in the shell.
				NorvoFen.Main.AppHost.MainHost.Instance.ShellExecute(pathOfZipFile.FullName);
			}
			else
			{
				throw new ZpMainException("Dateien konnten nicht kopiert werden (Ordner „" + pathOfZipFile?.FullName + "“ nicht vorhanden).");
			}
		}

		/// <summary>
		/// Empty or blank keys are replaced with a new GUID in "N" format, 32 hex digits without
		/// hyphens; keys already present are kept.
		/// </summary>
		private void checkCreateApiKey()
		{
			if (string.IsNullOrWhiteSpace(_apiKey1TextEdit))
			{
				_apiKey1TextEdit = Guid.NewGuid().ToString("N");
			}
			if (string.IsNullOrWhiteSpace(_apiKey2TextEdit))
			{
				_apiKey2TextEdit = Guid.NewGuid().ToString("N");
			}
		}
		
		/// <summary>
		/// Focuses the page and then the address box, with the caret after the existing text so
		/// typing continues the stored address.
		/// </summary>
		public void FocusFirstField()
		{
			Select();
			Focus();
			wwwAddressTextBox.Focus();
			ControlExtensions.PutCaretToEnd(wwwAddressTextBox);
		}
		/// <summary>
		/// A well-formed address starts a lookup when the worker is idle and internet was found. A
		/// malformed non-empty one is marked red without a lookup, and empty text clears the
		/// indicator.
		/// </summary>
		void wwwAddressTextBoxDoCheck()
		{
			if (!_ignoreWwwServerTextChanged)
			{
				if(WwwHelper.IsValidEnteredWwwAddress(wwwAddressTextBox.Text.Trim()))
				{
					// CancelAsync only sets a flag, so IsBusy usually stays true right after it; a
					// new lookup then starts on the next timer tick or on leaving the box, not
					// now.
					if (dnsLookupWwwServerBackgroundWorker.IsBusy)
					{
						dnsLookupWwwServerBackgroundWorker.CancelAsync();
					}
					// Without an internet connection (checked once in the constructor) no lookup
					// runs and the indicator stays as it was, so the package button stays
					// disabled.
					if (!dnsLookupWwwServerBackgroundWorker.IsBusy && _hasInternet)
					{
						// Stored trimmed and lower-cased so the completion handler can compare it
						// with the current text; the same string goes to the worker.
						_initialWwwServer = wwwAddressTextBox.Text.Trim().ToLowerInvariant();
						dnsLookupWwwServerBackgroundWorker.RunWorkerAsync(_initialWwwServer);
					}
					else if (dnsLookupWwwServerBackgroundWorker.IsBusy)
					{
						// Retries after one more interval; the tick stops the timer and calls back
						// here.
						wwwTimer.Start();
					}
				}
				else
				{
					if (wwwAddressTextBox.Text.Trim().Length > 0)
					{
						wwwAddressStateIndicator.SetState(wwwAddressTextBox, Counting.RedGreenLabelControl.RedGreenState.Red, "Die Web-Adresse ist ungültig");
					} else{
						wwwAddressStateIndicator.SetState(wwwAddressTextBox, Counting.RedGreenLabelControl.RedGreenState.None, null);
						wwwAddressTextBox.Properties.Buttons[0].Visible = false;
					}
					
				}
				PerformUpdateUI();
			}
		}
		
		/// <summary>
		/// Hands the normalised address to the shell, so a bare host name is opened in its full
		/// form.
		/// </summary>
		private void wwwAddressTextBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			NorvoFen.Main.AppHost.MainHost.Instance.ShellExecute(WwwHelper.MakeRealWwwAddress(wwwAddressTextBox.Text.Trim()));
		}

		/// <summary>
		/// Stopping first makes the timer one-shot; only the text handler and the busy branch of
		/// the check start it again.
		/// </summary>
		void wwwTimer_Tick(object sender, EventArgs e)
		{
			wwwTimer.Stop();
			wwwAddressTextBoxDoCheck();
		}

		/// <summary>
		/// The null arguments are harmless because the tick handler does not use them.
		/// </summary>
		void wwwAddressTextBox_Leave(object sender, EventArgs e)
		{
			// Leaving the box runs the check at once instead of waiting for the timer.
			wwwTimer_Tick(null, null);
		}

		/// <summary>
		/// Only refreshes the UI; the checkbox value is read when the settings are stored.
		/// </summary>
		void expect100ContinueCheckBox_EditValueChanged(object sender, EventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				PerformUpdateUI();
			}
		}

		/// <summary>
		/// Setting Handled keeps the link from its default navigation. The dialog starts with the
		/// application-wide proxy, and OK replaces it there; the page copies it into the server
		/// settings only on the next store.
		/// </summary>
		void proxyLink_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			e.Handled = true;
			using (var frm = new ConfigureWebServiceProxyServerForm { IsStandalone = true })
			{
				frm.SetProxySettings(WebServiceManager.Current.WebProxy);
				frm.CanCenterToParent = true;
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					WebServiceManager.Current.SetProxySettings(frm.WebProxy);
				}
			}
		}

		/// <summary>
		/// components owns the timer, the only component created with the container.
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
		/// Places all controls in panel2 and wires every event handler used above. The address box
		/// gets a single glyph button, the one referred to as Buttons[0] elsewhere, and the DNS
		/// worker is set to support cancellation.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WSPConnectionDetailsPhpFileTransferPage));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.panel2 = new System.Windows.Forms.Panel();
			this.proxyLink = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
			this.wwwAddressStateIndicator = new Counting.RedGreenLabelControl();
			this.wwwAddressTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
			this.labelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.expect100ContinueCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
			this.buttonCreateZip = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			this.dnsLookupWwwServerBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.wwwTimer = new System.Windows.Forms.Timer(this.components);
			this.toolTipController = new NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.proxyLink.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wwwAddressStateIndicator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expect100ContinueCheckBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.proxyLink);
			this.panel2.Controls.Add(this.wwwAddressStateIndicator);
			this.panel2.Controls.Add(this.wwwAddressTextBox);
			this.panel2.Controls.Add(this.labelControl1);
			this.panel2.Controls.Add(this.expect100ContinueCheckBox);
			this.panel2.Controls.Add(this.buttonCreateZip);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(400, 111);
			this.panel2.TabIndex = 0;
			// 
			// proxyLink
			// 
			this.proxyLink.AllowAutoWidth = true;
			this.proxyLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.proxyLink.CausesValidation = false;
			this.proxyLink.EditValue = "Proxy";
			this.proxyLink.HoverColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.proxyLink.Location = new System.Drawing.Point(314, 78);
			this.proxyLink.Name = "proxyLink";
			this.proxyLink.Properties.AllowFocused = false;
			this.proxyLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.proxyLink.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.proxyLink.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(175, 175, 175);
			this.proxyLink.Properties.Appearance.Options.UseBackColor = true;
			this.proxyLink.Properties.Appearance.Options.UseFont = true;
			this.proxyLink.Properties.Appearance.Options.UseForeColor = true;
			this.proxyLink.Properties.Appearance.Options.UseTextOptions = true;
			this.proxyLink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.proxyLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.proxyLink.Properties.ReadOnly = true;
			this.proxyLink.Size = new System.Drawing.Size(62, 24);
			this.proxyLink.TabIndex = 6;
			this.proxyLink.TabStop = false;
			this.proxyLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.proxyLink_OpenLink);
			// 
			// wwwAddressStateIndicator
			// 
			this.wwwAddressStateIndicator.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.wwwAddressStateIndicator.BackColor = System.Drawing.Color.Transparent;
			this.wwwAddressStateIndicator.Image = ((System.Drawing.Image)(resources.GetObject("wwwAddressStateIndicator.Image")));
			this.wwwAddressStateIndicator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.wwwAddressStateIndicator.Location = new System.Drawing.Point(379, 5);
			this.wwwAddressStateIndicator.Name = "wwwAddressStateIndicator";
			this.wwwAddressStateIndicator.Size = new System.Drawing.Size(21, 17);
			this.wwwAddressStateIndicator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.wwwAddressStateIndicator.TabIndex = 15;
			this.wwwAddressStateIndicator.TabStop = false;
			// 
			// wwwAddressTextBox
			// 
			this.wwwAddressTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.wwwAddressTextBox.CueText = "www.mywebsite.com";
			this.wwwAddressTextBox.Location = new System.Drawing.Point(93, 0);
			this.wwwAddressTextBox.Name = "wwwAddressTextBox";
			this.wwwAddressTextBox.Properties.AllowFocused = false;
			this.wwwAddressTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.wwwAddressTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.wwwAddressTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.wwwAddressTextBox.Properties.Appearance.Options.UseFont = true;
			this.wwwAddressTextBox.Properties.Appearance.Options.UseForeColor = true;
			this.wwwAddressTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.wwwAddressTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.wwwAddressTextBox.Properties.AutoHeight = false;
			editorButtonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions1.SvgImage")));
			serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			serializableAppearanceObject1.Options.UseForeColor = true;
			serializableAppearanceObject1.Options.UseTextOptions = true;
			serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			serializableAppearanceObject2.Options.UseForeColor = true;
			serializableAppearanceObject2.Options.UseTextOptions = true;
			serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			serializableAppearanceObject3.Options.UseForeColor = true;
			serializableAppearanceObject3.Options.UseTextOptions = true;
			serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			serializableAppearanceObject4.Options.UseForeColor = true;
			serializableAppearanceObject4.Options.UseTextOptions = true;
			this.wwwAddressTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Öffnen", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.wwwAddressTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.wwwAddressTextBox.Properties.NullValuePrompt = null;
			this.wwwAddressTextBox.Size = new System.Drawing.Size(283, 30);
			this.wwwAddressTextBox.TabIndex = 1;
			this.wwwAddressTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.wwwAddressTextBox_ButtonClick);
			this.wwwAddressTextBox.EditValueChanged += new System.EventHandler(this.wwwAddressTextBox_EditValueChanged);
			this.wwwAddressTextBox.Leave += new System.EventHandler(this.wwwAddressTextBox_Leave);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseForeColor = true;
			this.labelControl1.IsGrayed = false;
			this.labelControl1.Location = new System.Drawing.Point(0, 5);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(85, 19);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Web-Adresse:";
			// 
			// expect100ContinueCheckBox
			// 
			this.expect100ContinueCheckBox.Location = new System.Drawing.Point(93, 37);
			this.expect100ContinueCheckBox.Name = "expect100ContinueCheckBox";
			this.expect100ContinueCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.expect100ContinueCheckBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
			this.expect100ContinueCheckBox.Properties.Appearance.Options.UseFont = true;
			this.expect100ContinueCheckBox.Properties.Appearance.Options.UseForeColor = true;
			this.expect100ContinueCheckBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.expect100ContinueCheckBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.expect100ContinueCheckBox.Properties.AutoWidth = true;
			this.expect100ContinueCheckBox.Properties.Caption = "Expect-100-Continue verwenden";
			this.expect100ContinueCheckBox.Size = new System.Drawing.Size(225, 19);
			this.expect100ContinueCheckBox.TabIndex = 4;
			this.expect100ContinueCheckBox.ToolTip = "Siehe IETF RFC 2616";
			this.expect100ContinueCheckBox.EditValueChanged += new System.EventHandler(this.expect100ContinueCheckBox_EditValueChanged);
			// 
			// buttonCreateZip
			// 
			this.buttonCreateZip.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonCreateZip.Appearance.Options.UseFont = true;
			this.buttonCreateZip.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.buttonCreateZip.AppearanceDisabled.Options.UseForeColor = true;
			this.buttonCreateZip.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonCreateZip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCreateZip.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonCreateZip.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonCreateZip.Location = new System.Drawing.Point(93, 76);
			this.buttonCreateZip.Name = "buttonCreateZip";
			this.buttonCreateZip.Size = new System.Drawing.Size(170, 26);
			this.buttonCreateZip.TabIndex = 5;
			this.buttonCreateZip.Text = "SERVER-PAKET ERSTELLEN";
			this.buttonCreateZip.WantDrawFocusRectangle = true;
			this.buttonCreateZip.Click += new System.EventHandler(this.buttonCreateZip_Click);
			// 
			// dnsLookupWwwServerBackgroundWorker
			// 
			this.dnsLookupWwwServerBackgroundWorker.WorkerSupportsCancellation = true;
			this.dnsLookupWwwServerBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.dnsLookupWwwServerBackgroundWorker_DoWork);
			this.dnsLookupWwwServerBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.dnsLookupWwwServerBackgroundWorker_RunWorkerCompleted);
			// 
			// wwwTimer
			// 
			this.wwwTimer.Tick += new System.EventHandler(this.wwwTimer_Tick);
			// 
			// toolTipController
			// 
			this.toolTipController.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.toolTipController.Appearance.BorderColor = System.Drawing.Color.FromArgb(186, 186, 186);
			this.toolTipController.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.toolTipController.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.toolTipController.Appearance.Options.UseBackColor = true;
			this.toolTipController.Appearance.Options.UseBorderColor = true;
			this.toolTipController.Appearance.Options.UseFont = true;
			this.toolTipController.Appearance.Options.UseForeColor = true;
			this.toolTipController.Appearance.Options.UseTextOptions = true;
			this.toolTipController.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.toolTipController.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.toolTipController.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.toolTipController.RoundRadius = 3;
			this.toolTipController.ShowBeak = true;
			// 
			// WSPConnectionDetailsPhpFileTransferPage
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panel2);
			this.Name = "WSPConnectionDetailsPhpFileTransferPage";
			this.Size = new System.Drawing.Size(400, 111);
			this.VisibleChanged += new System.EventHandler(this.WSPConnectionDetailsPage_VisibleChanged);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.proxyLink.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wwwAddressStateIndicator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wwwAddressTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expect100ContinueCheckBox.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
