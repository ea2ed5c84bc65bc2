/*
 * Runs a multi-page license wizard: the user enters a license key, may activate it online or with
 * a code sent by email, and ends on a result page. Every state change goes through
 * PerformUpdateUI, whose DoUpdateUI override checks the selected page and sets button visibility,
 * captions and enablement from the entered text and from two license managers. Those are the
 * host's stored LicenseManager and _temporaryLicenseManager, which is either that same object or a
 * separate one, so an edited key can be checked without touching the stored license. Next clicks
 * ask helper methods which page comes next, and those helpers write keys to the host's manager
 * along the way. Selecting the online-activation page starts a BackgroundWorker, and its
 * completion prepares and selects the finish page.
 */
#region Using Directives

using System;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.Properties;
using SolsaRel.General.Base;
using SolsaRel.General.OSHelper;
using SolsaRel.Specialized.StringTokenizer;
using NorvoFen.LicensingV11;
using SolsaRel.General.UIUpdating;
using System.Net;
using DevExpress.XtraTab;
using NorvoFen.LicensingV11.Webservice;
using System.Net.Sockets;
using SolsaRel.Skinning.CustomWizardHandMade;

using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomCheckEdit;



#endregion

namespace NorvoFen.Main.UI.Tools
{
	#region Partial Class LicensingWizardForm

	// ========================================================================
	/// <summary>
	/// Partial Class LicensingWizardForm.
	/// </summary>
	// ========================================================================
	public partial class LicensingSkinnedWizardForm : DevExpressXtraFormBase, ILicensingCallback
	{
		#region Nested type: EntryPointType

		// ====================================================================
		/// <summary>
		/// Enum EntryPointType.
		/// </summary>
		// ====================================================================
		public enum EntryPointType
		{
			/// <summary>
			/// Starts on the key-entry page and, through Initialize, checks the entered key with a
			/// fresh LicenseManager instead of the host's.
			/// </summary>
			Licensing,
			/// <summary>
			/// Starts on the activation-type chooser and works on the host's LicenseManager itself.
			/// Also set when the entered key equals the stored key, or when the finish page's
			/// proceed option is taken.
			/// </summary>
			Activation
		}

		#endregion

		#region Private Variables

		/// <summary>
		/// Read by initializeWithEntryPoint on Load. Changed later by
		/// getAppropriatePreparedPageAfterEntryPage and by the finish page's Next handler.
		/// </summary>
		private EntryPointType _entryPoint;
		/// <summary>
		/// Checks whatever the user types. It is either the same object as
		/// MainHost.Current.LicenseManager or a separate instance, and DoUpdateUI switches between
		/// the two. When they are the same object, any setter called on it changes the stored
		/// license state.
		/// </summary>
		private LicenseManager _temporaryLicenseManager;
		/// <summary>
		/// When true, doTerminationCheck doesn't exit the application just because the tolerance
		/// has passed, and the chooser page's Cancel shows the quit caption in that state. The
		/// constructor passes false.
		/// </summary>
		private bool _exitControlAtParent;
		/// <summary>
		/// Written by DoWork on the worker thread and read by doProcessAfterActivation on the UI
		/// thread once RunWorkerCompleted fires. It is cleared only when the host reports the key
		/// activated, so a run that neither throws nor activates keeps the previous value.
		/// </summary>
		private bool _activationError;
		/// <summary>
		/// Text for the finish page after a failed activation: a localized text mapped from an
		/// error code, or the raw message of a SOAP or web exception.
		/// </summary>
		private string _activationErrorText;

		#endregion

		#region Public Methods

		// ====================================================================
		/// <summary>
		/// Initializes the specified entry point.
		/// </summary>
		/// <param name="entryPoint">The entry point.</param>
		/// <param name="exitControlAtParent">if set to <c>true</c> [exit control at parent].</param>
		// ====================================================================
		public void Initialize(EntryPointType entryPoint, bool exitControlAtParent)
		{
			_entryPoint = entryPoint;
			_exitControlAtParent = exitControlAtParent;

			switch (_entryPoint)
			{
				case EntryPointType.Licensing:
					// A separate manager, so typing a key doesn't change the stored license until
					// getAppropriatePreparedPageAfterEntryPage writes it there.
					_temporaryLicenseManager = new LicenseManager(MainHost.Current);
					break;
				case EntryPointType.Activation:
					// Works on the host's manager itself, so activation keys set later go straight
					// to the stored license.
					_temporaryLicenseManager = MainHost.Current.LicenseManager;
					break;
				default:
					// Only the two declared members are accepted; an integer cast to the enum that
					// is neither of them throws here.
					throw new ArgumentOutOfRangeException();
			};
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Does the UI update.
		/// </summary>
		/// <param name="information">The information.</param>
		// ====================================================================
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Returns before touching any control in design mode, during host shutdown, or when
			// UuiController.ShouldProcess rejects the request.
			if (DesignMode || MainHost.Current.IsExiting || !UuiController.ShouldProcess(information))
			{
				return;
			}

			base.DoUpdateUI(information);

			// The entered key is the stored one: work on the real license manager, otherwise on a temporary one.

			if (MainHost.Current.LicenseManager.CurrentKey == textEditLicenseKey.Text.Trim())
			{
				// From here on, the SetLicenseKey and SetActivationKey calls below act on the
				// stored license directly, not on a copy.
				_temporaryLicenseManager = MainHost.Current.LicenseManager;
			}
			else
			{
				// Entered key was changed; detach from the real license manager.
				if (_temporaryLicenseManager == MainHost.Current.LicenseManager)
				{
					// A new instance is created only when switching away from the shared one, so
					// later keystrokes reuse it. Typing the stored key back in switches to the
					// host's manager again above.
					_temporaryLicenseManager = new LicenseManager(MainHost.Current);
				}
			}

			// Buttons go back to their defaults first. Each page branch below then hides, disables
			// or relabels only what it needs, so any property a branch doesn't set keeps its
			// default.
			wizardControl.ResetButtons();

			if (wizardControl.SelectedTabPage == welcomeWizardPage)
			{
				wizardControl.PreviousButton.Visible = false;

				// The text is trimmed, so spaces around a key neither make it invalid nor stop it
				// from matching the stored key.
				_temporaryLicenseManager.SetLicenseKey(textEditLicenseKey.Text.Trim());

				updateWelcomePage();

				if (_temporaryLicenseManager.IsLicenseKeyValid)
				{
					// The key is valid and already stored. Next is offered only if the key still
					// needs activation; otherwise nothing is left to do, so Next is hidden and
					// Cancel becomes Close.
					if (MainHost.Current.LicenseManager.CurrentKey == textEditLicenseKey.Text.Trim())
					{
						if (MainHost.Current.LicenseManager.IsActivationRequired && !MainHost.Current.LicenseManager.IsLicenseKeyActivated)
						{
							wizardControl.NextButton.Enabled = true;
						}
						else
						{
							wizardControl.NextButton.Visible = false;
							wizardControl.CancelButton.Text = Resources.SR_LicensingWizardForm_Close;
						}
					}
					else
					{
						// A new valid key can always move on, because the Next handler writes it
						// to the stored license.
						wizardControl.NextButton.Enabled = true;
					}

					// An expired time-limited key blocks Next whatever the checks above decided.
					// This matches the warning image set in updateWelcomePage.
					if (_temporaryLicenseManager.IsTimeLimitExceeded)
					{
						wizardControl.NextButton.Enabled = false;
					}
				}
				else
				{
					wizardControl.NextButton.Enabled = false;
				}
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivationTypeChooser)
			{
				wizardControl.PreviousButton.Visible = false;
				// getActivationHint also checks Proceed with activation and disables Activate
				// later once the tolerance has passed, so this call changes the finish page's
				// radio buttons too.
				lblActivationHint.Text = getActivationHint();

				// This only relabels Cancel; whether the application exits is decided by
				// doTerminationCheck when Cancel is clicked.
				if (MainHost.Current.LicenseManager.IsActivationToleranceExceeded && _exitControlAtParent)
				{
					wizardControl.CancelButton.Text = Resources.SR_LicensingWizardForm_QuitApplication;
				}
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivation)
			{
				// All navigation is hidden while the worker runs. The page is left only through
				// RunWorkerCompleted, which selects the finish page.
				wizardControl.NextButton.Visible = false;
				wizardControl.PreviousButton.Visible = false;
				wizardControl.CancelButton.Visible = false;
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivationManual)
			{
				wizardControl.PreviousButton.Enabled = false; // Until Activation will successful
				wizardControl.PreviousButton.Visible = false;

				// Each keystroke in the code box is passed to the manager, so
				// IsLicenseKeyActivated below reflects the code typed so far. With the Activation
				// entry point this manager is usually the host's.
				_temporaryLicenseManager.SetActivationKey(textEditActivationCode.Text.Trim());

				updateManualActivationPage();

				// Next stays disabled until the code checks out.
				// getAppropriatePreparedPageAfterManualActivation relies on this, since it returns
				// null otherwise.
				wizardControl.NextButton.Enabled = _temporaryLicenseManager.IsLicenseKeyActivated;
			}
			else if (wizardControl.SelectedTabPage == wizardPageFinish)
			{
				wizardControl.PreviousButton.Visible = false;
				wizardControl.NextButton.Visible = false;
				// On this page Cancel is the way out, and wizardControl_CancelButtonClick closes
				// the dialog with OK.
				wizardControl.CancelButton.Text = Resources.Str_UIBuildPublish_ButtonStartStopTextClose;

				// Every branch hides Next; the branches differ only in Cancel. Example: activation
				// required, key not activated, tolerance still running gives a disabled Cancel
				// until a radio choice below re-enables it or shows Next.
				if (MainHost.Current.LicenseManager.IsLicenseKeyActivated || !MainHost.Current.LicenseManager.IsActivationRequired)
				{
					wizardControl.NextButton.Visible = false;
				}
				else if (MainHost.Current.LicenseManager.IsActivationToleranceExceeded)
				{
					wizardControl.NextButton.Visible = false;
					wizardControl.CancelButton.Text = Resources.SR_LicensingWizardForm_QuitApplication;
				}
				else
				{
					wizardControl.NextButton.Visible = false;
					wizardControl.CancelButton.Enabled = false;
				}

				// The radio buttons are visible only after doProcessAfterActivation or
				// getAppropriatePreparedPageAfterEntryPage showed them. Activate later re-enables
				// Cancel as Close. Proceed shows Next, which starts the flow again at the chooser
				// page.
				if (!MainHost.Current.LicenseManager.IsLicenseKeyActivated && MainHost.Current.LicenseManager.IsActivationRequired && checkEditActivateLater.Visible)
				{
					if (checkEditActivateLater.Checked)
					{
						wizardControl.CancelButton.Enabled = true;
						wizardControl.CancelButton.Text = Resources.Str_UIBuildPublish_ButtonStartStopTextClose;
					}
					else if (checkEditProceedWithActivation.Checked)
					{
						wizardControl.NextButton.Visible = true;
						wizardControl.NextButton.Enabled = true;
					}
				}
			}
			else
			{
				// Any selected page other than the five pages set up in the designer throws here.
				throw new Exception();
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Edits the proxy that GetProxy, in the callback part of this class, gives the license
		/// manager during online activation. The settings are written back only when the dialog
		/// returns OK.
		/// </summary>
		private void buttonConfigureProxyServer_Click(object sender, EventArgs e)
		{
			using (var frm = new ConfigureWebServiceProxyServerForm())
			{
				frm.SetProxySettings(WebServiceManager.Current.WebProxyUsage, WebServiceManager.Current.WebProxy, WebServiceManager.Current.WebProxyAuthType);
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					WebServiceManager.Current.SetProxySettings(frm.WebProxyUsage, frm.WebProxy, frm.AuthType);
				}
			}
		}

		/// <summary>
		/// On the four pages before the finish page, doTerminationCheck may exit the application
		/// before the dialog closes with Cancel.
		/// </summary>
		private void wizardControl_CancelButtonClick(object sender, EventArgs e)
		{
			if (wizardControl.SelectedTabPage == welcomeWizardPage)
			{
				doTerminationCheck();
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivationTypeChooser)
			{
				doTerminationCheck();
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivation)
			{
				doTerminationCheck();
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivationManual)
			{
				doTerminationCheck();
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else if (wizardControl.SelectedTabPage == wizardPageFinish)
			{
				// The finish page closes with OK and runs no termination check, even when
				// activation was put off.
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				throw new Exception();
			}
		}

		private void wizardControl_NextButtonClick(object sender, EventArgs e)
		{
			if (wizardControl.SelectedTabPage == welcomeWizardPage)
			{
				// The helper writes a valid key to the stored license before choosing the next
				// page, so Next on the welcome page does more than navigate.
				wizardControl.SelectedTabPage = getAppropriatePreparedPageAfterEntryPage();
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivationTypeChooser)
			{
				// Returns null when neither activation option is checked.
				wizardControl.SelectedTabPage = getAppropriatePreparedPageAfterActivationTypeChooserPage();
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivationManual)
			{
				wizardControl.SelectedTabPage = getAppropriatePreparedPageAfterManualActivation();
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivation)
			{
				// Do nothing
			}
			else if (wizardControl.SelectedTabPage == wizardPageFinish)
			{
				// Acts only when the user chose to proceed and the key is still not activated. The
				// radio is cleared so a later return to this page starts from a new choice.
				if (checkEditProceedWithActivation.Checked && !MainHost.Current.LicenseManager.IsLicenseKeyActivated)
				{
					checkEditProceedWithActivation.Checked = false;

					// Starts the flow again at the activation-type chooser, reloading the stored
					// key and installation ID.
					initializeWithEntryPoint(EntryPointType.Activation);
				}
			}
			else
			{
				throw new Exception();
			}
		}

		private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
		{
			// DoUpdateUI hides Previous on every page, so this handler only refreshes the UI; an
			// unknown page throws.
			if (wizardControl.SelectedTabPage == welcomeWizardPage || wizardControl.SelectedTabPage == wizardPageActivationTypeChooser || wizardControl.SelectedTabPage == wizardPageActivationManual || wizardControl.SelectedTabPage == wizardPageActivation || wizardControl.SelectedTabPage == wizardPageFinish)
			{
				// This button is invisible yet
				PerformUpdateUI(null);
			}
			else
			{
				throw new Exception();
			}
		}

		/// <summary>
		/// Runs before the page switch, while SelectedTabPage still names the old page, so this
		/// refresh works on the page being left.
		/// </summary>
		private void wizardControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
		{
			if (wizardControl.SelectedTabPage == welcomeWizardPage || wizardControl.SelectedTabPage == wizardPageActivationTypeChooser || wizardControl.SelectedTabPage == wizardPageActivationManual || wizardControl.SelectedTabPage == wizardPageActivation || wizardControl.SelectedTabPage == wizardPageFinish)
			{
				PerformUpdateUI(null);
			}
			else
			{
				throw new Exception();
			}
		}

		private void wizardControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (wizardControl.SelectedTabPage == welcomeWizardPage || wizardControl.SelectedTabPage == wizardPageActivationTypeChooser || wizardControl.SelectedTabPage == wizardPageActivationManual)
			{
			}
			else if (wizardControl.SelectedTabPage == wizardPageActivation)
			{
				// Entering the progress page is what starts online activation. Both the entry-page
				// helper and the chooser helper lead here by returning wizardPageActivation.
				beginActivationProcess();
			}
			else if (wizardControl.SelectedTabPage == wizardPageFinish)
			{
			}
			else
			{
				throw new Exception();
			}

			// Refreshes after the switch so the buttons match the newly selected page.
			PerformUpdateUI(null);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Initializes with entry point.
		/// </summary>
		/// <param name="entryPoint">The entry point.</param>
		// ====================================================================
		private void initializeWithEntryPoint(EntryPointType entryPoint)
		{
			_entryPoint = entryPoint;

			// Reloads the stored key. Setting the text raises TextChanged when it differs, which
			// refreshes the UI before the page is selected.
			textEditLicenseKey.Text = MainHost.Current.LicenseManager.CurrentKey.ToUpperInvariant();
			textEditInstallationId.Text = MainHost.Current.LicenseManager.CurrentInstallationID.ToUpperInvariant();

			// The freeware option is offered when the stored key is invalid, or is time-limited
			// and expired. Example: a valid unlimited key hides the button; an expired
			// time-limited key shows it.
			btnCreateFreewareLicense.Visible = !MainHost.Current.LicenseManager.IsLicenseKeyValid || (MainHost.Current.LicenseManager.IsTimeLimitedLicense && MainHost.Current.LicenseManager.IsTimeLimitExceeded);
			hyperLinkEditBuyNow.Visible = MainHost.Current.LicenseManager.CurrentVersion.VersionType == VersionTypes.StandardVersionSalesTimeLimited;

			switch (_entryPoint)
			{
				case EntryPointType.Licensing:
					wizardControl.SelectedTabPage = welcomeWizardPage;
					break;
				case EntryPointType.Activation:
					// The welcome page's online checkbox is unchecked, so the choice between
					// online and manual activation is made on the chooser page.
					checkEditActivateOnlineAfterLicensing.Checked = false;
					wizardControl.SelectedTabPage = wizardPageActivationTypeChooser;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			// A final refresh for the case where neither the text nor the page changed, so no
			// event fired.
			PerformUpdateUI(null);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Updates the welcome page.
		/// </summary>
		// ====================================================================
		private void updateWelcomePage()
		{
			// In the designer's image collection, index 0 is the image keyed tick.png and index 1
			// is the one keyed minus-circle.png.
			pictureBoxKeyValid.Image = _temporaryLicenseManager.IsLicenseKeyValid ? imageCollection.Images[0] : imageCollection.Images[1];

			if (_temporaryLicenseManager.IsTimeLimitExceeded)
			{
				pictureBoxKeyValid.Image = imageCollection.Images[1]; // Key was valid, but now is limit exceeded
			}

			// updateVersionName checks the text with its own manager. The status text uses
			// _temporaryLicenseManager as DoUpdateUI set it.
			updateVersionName();

			updateLicenseActivationStatusText();
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Updates the manual activation page.
		/// </summary>
		// ====================================================================
		private void updateManualActivationPage()
		{
			// Writes lblActivationHint on the chooser page, so that text is up to date before the
			// manual page is shown.
			lblActivationHint.Text = getActivationHint();

			// Uses the manager that DoUpdateUI has just given the typed activation code.
			if (_temporaryLicenseManager.IsLicenseKeyActivated)
			{
				pictureBoxCodeValid.Image = imageCollection.Images[0];
				lblActivationCodeStatus.Text = Resources.SR_LicensingWizardForm_ActivationCodeValid;
			}
			else
			{
				pictureBoxCodeValid.Image = imageCollection.Images[1];
				lblActivationCodeStatus.Text = Resources.SR_LicensingWizardForm_ActivationCodeInvalid;
			}
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Gets the activation hint.
		/// </summary>
		/// <returns></returns>
		// ====================================================================
		private string getActivationHint()
		{
			var ret = String.Empty;

			// Whether the tolerance has passed is read from the stored license, while the day
			// count below uses _temporaryLicenseManager. The two are the same object whenever the
			// entered key equals the stored key.
			if (MainHost.Current.LicenseManager.IsActivationToleranceExceeded)
			{
				ret = string.Format(Resources.SR_LicensingWizardForm_ActivationHint_ToleranceExpiredMustActivate, MainHost.Current.LicenseManager.LicenseActivationToleranceExpirationDate.Date.ToShortDateString());
				// When activation can no longer be put off, the finish page is preset to Proceed
				// and Activate later is locked.
				checkEditProceedWithActivation.Checked = true;
				checkEditActivateLater.Enabled = false;
			}
			else
			{
				// Counts whole days from today's midnight to the expiration date. Example:
				// expiration on the 10th, today the 7th gives 3. TimeSpan.Days truncates, so 2
				// days and 12 hours counts as 2.
				var daysLeft = _temporaryLicenseManager.LicenseActivationToleranceExpirationDate - DateTime.Now.Date;
				// Uses the singular only for exactly one day; zero days gets its own message
				// below.
				string ending = daysLeft.Days == 1 ? Resources.SR_LicensingWizardForm_Day : Resources.SR_LicensingWizardForm_Days;

				if (daysLeft.Days == 0)
				{
					ret = string.Format(Resources.SR_LicensingWizardForm_ActivationHint_WarningLastDayBeforeMustActivate);
				}
				else
				{
					ret = string.Format(Resources.SR_LicensingWizardForm_ActivationHint_HaveGotXDaysLeft2Activate, daysLeft.Days, ending);
				}
			}

			return ret;
		}

		// ====================================================================
		/// <summary>
		/// Updates the name of the version.
		/// </summary>
		// ====================================================================
		private void updateVersionName()
		{
			string ret;

			// A separate throwaway manager, so the label reflects exactly the typed key whether or
			// not _temporaryLicenseManager is currently the host's manager.
			LicenseManager licenseManager2 = new LicenseManager(MainHost.Current);
			licenseManager2.SetLicenseKey(textEditLicenseKey.Text.Trim());

			if (licenseManager2.IsLicenseKeyValid)
			{
				// Builds the edition text first. The time-limit formats wrap it, giving the
				// edition text plus the expiry date or the expired date. A license without a time
				// limit keeps only the edition text.
				ret = string.Format(Resources.SR_LicensingWizardForm_VersionNameEdition, licenseManager2.CurrentVersion.Name);

				if (licenseManager2.IsTimeLimitedLicense && !licenseManager2.IsTimeLimitExceeded)
				{
					ret = string.Format(Resources.SR_LicensingWizardForm_VersionName_TimeLimitedExpiresOnDate, ret, licenseManager2.LicenseExpirationDate.ToShortDateString());
				}
				else if (licenseManager2.IsTimeLimitedLicense && licenseManager2.IsTimeLimitExceeded)
				{
					ret = string.Format(Resources.SR_LicensingWizardForm_VersionName_TimeLimitedExpiredOnDate, ret, licenseManager2.LicenseExpirationDate.ToShortDateString());
				}
			}
			else
			{
				// An invalid key leaves the label empty.
				ret = string.Empty;
			}

			labelLicensedVersion.Text = ret;
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Updates the name of the license activation status.
		/// </summary>
		// ====================================================================
		private void updateLicenseActivationStatusText()
		{
			string ret;

			// Three outcomes. An activated key hides the online checkbox. A valid key that needs
			// activation shows a countdown and enables the checkbox. A valid key that needs no
			// activation, or an invalid key, hides it.
			if (_temporaryLicenseManager.IsLicenseKeyActivated)
			{
				ret = Resources.SR_LicensingWizardForm_ActivationStatusText_Activated;
				checkEditActivateOnlineAfterLicensing.Visible = false;
			}
			else
			{
				if (_temporaryLicenseManager.IsLicenseKeyValid && _temporaryLicenseManager.IsActivationRequired)
				{
					if (_temporaryLicenseManager.IsActivationToleranceExceeded)
					{
						ret = Resources.SR_LicensingWizardForm_ActivationStatusText_ActivationToleranceExceeded;
					}
					else
					{
						// The same whole-day count as in getActivationHint; 0 means the tolerance
						// ends today.
						var daysLeft = _temporaryLicenseManager.LicenseActivationToleranceExpirationDate - DateTime.Now.Date;

						if (daysLeft.Days == 0)
						{
							ret = string.Format(Resources.SR_LicensingWizardForm_ActivationStatusText_NotActivatedPeriodExpiresToday);
						}
						else
						{
							ret = string.Format(Resources.SR_LicensingWizardForm_ActivationStatusText_NotActivatedXDaysLeft, daysLeft.Days);
						}
					}

					// This branch sets only enablement; the checkbox keeps whatever visibility an
					// earlier call left it with.
					checkEditActivateOnlineAfterLicensing.Enabled = true;
				}
				else if (_temporaryLicenseManager.IsLicenseKeyValid)
				{
					ret = Resources.SR_LicensingWizardForm_ActivationStatusText_KeyNotRequireActivation;
					checkEditActivateOnlineAfterLicensing.Visible = false;
				}
				else
				{
					ret = string.Empty;
					checkEditActivateOnlineAfterLicensing.Enabled = false;
					checkEditActivateOnlineAfterLicensing.Visible = false;
				}
			}

			labelActivationStatus.Text = ret;
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Begins the activation process.
		/// </summary>
		// ====================================================================
		private void beginActivationProcess()
		{
			// Navigation is locked before the worker starts. DoUpdateUI then hides these buttons
			// on this page.
			wizardControl.PreviousButton.Enabled = false;
			wizardControl.CancelButton.Enabled = false;

			// Starts DoWork on a pool thread. Progress and completion come back through
			// ProgressChanged and RunWorkerCompleted in the background-worker part of this class.
			backgroundWorkerActivation.RunWorkerAsync();
			PerformUpdateUI(null);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Dispatches the error code.
		/// </summary>
		/// <param name="exception">The exception.</param>
		/// <returns></returns>
		// ====================================================================
		private static string dispatchLicenseActivationFailedErrorCode(Exception exception)
		{
			string ret;
			// Takes the text between the first '[' and the first ']' as an enum member name.
			// Example: a message ending in "[KeyBlocked]" gives "KeyBlocked", which the switch
			// below maps to its localized text.
			var startIndex = exception.Message.IndexOf("[", StringComparison.Ordinal) + 1;
			var endIndex = exception.Message.IndexOf("]", StringComparison.Ordinal);
			var codeString = exception.Message.Substring(startIndex, endIndex - exception.Message.IndexOf("[", StringComparison.Ordinal) - 1);
			// Enum.Parse throws for a name that isn't a member. Any exception from here leaves
			// DoWork's catch block and reaches the worker's completion as its error.
			LicenseActivationFailedException.LicenseActivationFailedErrorCode code = (LicenseActivationFailedException.LicenseActivationFailedErrorCode)Enum.Parse(typeof(LicenseActivationFailedException.LicenseActivationFailedErrorCode), codeString);

			switch (code)
			{
				case LicenseActivationFailedException.LicenseActivationFailedErrorCode.UnknownError:
					ret=Resources.SR_LicensingWizardForm_dispatchLicenseActivationFailedErrorCode_UnknownError;
					break;
				case LicenseActivationFailedException.LicenseActivationFailedErrorCode.KeyInvalid:
					ret=Resources.SR_LicensingWizardForm_dispatchLicenseActivationFailedErrorCode_KeyInvalid;
					break;
				case LicenseActivationFailedException.LicenseActivationFailedErrorCode.KeyDoesNotExist:
					ret=Resources.SR_LicensingWizardForm_dispatchLicenseActivationFailedErrorCode_KeyDoesNotExist;
					break;
				case LicenseActivationFailedException.LicenseActivationFailedErrorCode.InvalidInstallationID:
					ret=Resources.SR_LicensingWizardForm_dispatchLicenseActivationFailedErrorCode_InvalidInstallationID;
					break;
				case LicenseActivationFailedException.LicenseActivationFailedErrorCode.KeyBlocked:
					ret=Resources.SR_LicensingWizardForm_dispatchLicenseActivationFailedErrorCode_KeyBlocked;
					break;
				case LicenseActivationFailedException.LicenseActivationFailedErrorCode.TooManyActivations:
					ret=Resources.SR_LicensingWizardForm_dispatchLicenseActivationFailedErrorCode_TooManyActivations;
					break;
				case LicenseActivationFailedException.LicenseActivationFailedErrorCode.TooManyDifferentActivations:
					ret=Resources.SR_LicensingWizardForm_dispatchLicenseActivationFailedErrorCode_TooManyDifferentActivations;
					break;
				default:
					// A member with no text mapping also throws.
					throw new ArgumentOutOfRangeException();
			}

			return ret;
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Do termination check.
		/// </summary>
		// ====================================================================
		private void doTerminationCheck()
		{
			// Exits when the stored key is invalid, or when it is unactivated past its tolerance
			// and _exitControlAtParent is false. Example: cancelling the welcome page with no
			// valid stored key ends the application.
			if ((!_exitControlAtParent && MainHost.Current.LicenseManager.IsActivationToleranceExceeded && !MainHost.Current.LicenseManager.IsLicenseKeyActivated) || !MainHost.Current.LicenseManager.IsLicenseKeyValid)
			{
				// Application.Exit returns to the caller, so the dialog result and Close still run
				// afterwards.
				Application.Exit();
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the Load event of the LicensingWizardForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void LicensingWizardForm_Load(object sender, EventArgs e)
		{
			CenterToParent();

			// _entryPoint was set by Initialize, from the constructor or a later caller. This call
			// selects the first page and loads the stored key and installation ID.
			initializeWithEntryPoint(_entryPoint);

			InitiallyFillLists();
			FillItemToControls();
			PerformUpdateUI(null);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the FormClosing event of the LicensingWizardForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void LicensingWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only closes by the user are checked. A running activation blocks the close;
			// otherwise the termination check runs. Closes from code or the system go straight to
			// stopping the worker.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (backgroundWorkerActivation.IsBusy)
				{
					e.Cancel = true;
					return;
				}
				doTerminationCheck();
			}

			checkStopActivationBackgroundWorker();
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Checks the stop activation background worker.
		/// </summary>
		// ====================================================================
		private void checkStopActivationBackgroundWorker()
		{
			// Waits until the worker is idle. The worker's completion is posted back to this UI
			// thread, and IsBusy is cleared only when that posted callback runs. Messages must
			// therefore be pumped, because sleeping alone would loop forever.
			if (backgroundWorkerActivation.IsBusy)
			{
				backgroundWorkerActivation.CancelAsync();
				while (backgroundWorkerActivation.IsBusy)
				{
					Thread.Sleep(200);
					Application.DoEvents();
				}
			}
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the TextChanged event of the textEditLicenseKey control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void textEditLicenseKey_TextChanged(object sender, EventArgs e)
		{
			// Every keystroke runs DoUpdateUI again, which rechecks the key and may swap
			// _temporaryLicenseManager.
			PerformUpdateUI(null);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the TextChanged event of the textEditActivationCode control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void textEditActivationCode_TextChanged(object sender, EventArgs e)
		{
			// Every keystroke rechecks the activation code through DoUpdateUI on the manual page.
			PerformUpdateUI(null);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the Click event of the btnCreateFreewareLicense control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void btnCreateFreewareLicense_Click(object sender, EventArgs e)
		{
			// Works on the stored license directly and saves it at once. Writing the key into the
			// box raises TextChanged, so DoUpdateUI then sees the entered key equal to the stored
			// one.
			MainHost.Current.LicenseManager.CreateSetFreewareLicense();
			MainHost.Current.LicenseManager.StoreLicenseToPersistentStorage();
			textEditLicenseKey.Text = MainHost.Current.LicenseManager.CurrentKey;
			// The button stays disabled for the rest of this form's life; initializeWithEntryPoint
			// changes only its visibility.
			btnCreateFreewareLicense.Enabled = false;
			PerformUpdateUI(null);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Does the process after activation.
		/// </summary>
		// ====================================================================
		private void doProcessAfterActivation()
		{
			// Runs on the UI thread from RunWorkerCompleted, after the worker has set the error
			// fields. The host's manager decides which finish options appear, and a license that
			// needs no further activation is saved here.
			if (!MainHost.Current.LicenseManager.IsLicenseKeyActivated && MainHost.Current.LicenseManager.IsActivationRequired)
			{
				lblActivationHintAfterLicensing.Visible = true;
				checkEditActivateLater.Visible = true;
				checkEditProceedWithActivation.Visible = true;
			}
			else
			{
				MainHost.Current.LicenseManager.StoreLicenseToPersistentStorage();
				lblActivationHintAfterLicensing.Visible = false;
				checkEditActivateLater.Visible = false;
				checkEditProceedWithActivation.Visible = false;
			}

			// A failed activation replaces the texts and always shows both radio buttons. Which
			// one is checked depends on whether the tolerance has passed, and DoUpdateUI turns
			// that choice into the Close or Next button.
			if (_activationError)
			{
				wizardPageFinish.Text = Resources.SR_LicensingWizardForm_ActivationFailed;
				lblSuccessText.Text = _activationErrorText;

				lblActivationHintAfterLicensing.Visible = false;

				checkEditActivateLater.Visible = true;
				checkEditProceedWithActivation.Visible = true;

				if (MainHost.Current.LicenseManager.IsActivationToleranceExceeded)
				{
					checkEditProceedWithActivation.Checked = true;
					checkEditActivateLater.Enabled = false;
				}
				else
				{
					checkEditActivateLater.Checked = true;
					checkEditActivateLater.Enabled = true;
				}
			}
			else
			{
				wizardPageFinish.Text = Resources.SR_LicensingWizardForm_NorvoFenLicensedSuccessfully;
				lblSuccessText.Text = Resources.SR_LicensingWizardForm_NorvoFenNowActivated;
			}
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Gets the appropriate prepared page after manual activation.
		/// </summary>
		/// <returns></returns>
		// ====================================================================
		private XtraTabPage getAppropriatePreparedPageAfterManualActivation()
		{
			XtraTabPage ret = null;

			// Writes the code to the stored license only after the temporary manager has accepted
			// it, then sets the success texts. When _temporaryLicenseManager is the host's
			// manager, the first call repeats what DoUpdateUI already set.
			if (_temporaryLicenseManager.IsLicenseKeyActivated)
			{
				MainHost.Current.LicenseManager.SetActivationKey(textEditActivationCode.Text.Trim());
				MainHost.Current.LicenseManager.StoreLicenseToPersistentStorage();

				wizardPageFinish.Text = Resources.SR_LicensingWizardForm_NorvoFenLicensedSuccessfully;
				lblSuccessText.Text = Resources.SR_LicensingWizardForm_NorvoFenNowActivated;
				lblActivationHintAfterLicensing.Visible = false;
				checkEditActivateLater.Visible = false;
				checkEditProceedWithActivation.Visible = false;

				ret = wizardPageFinish;
			}

			// Null when the code isn't valid.
			return ret;
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Gets the appropriate prepared page after ActivationTypeChooser Page
		/// </summary>
		/// <returns></returns>
		// ====================================================================
		private XtraTabPage getAppropriatePreparedPageAfterActivationTypeChooserPage()
		{
			XtraTabPage ret = null;

			// Online is tested first and manual second, so if both were checked the manual page
			// would be chosen. With neither checked the result is null.
			if (checkEditActivateOnline.Checked)
			{
				ret = wizardPageActivation;
			}

			if (checkEditActivateEmailTelephone.Checked)
			{
				// Refreshes the hint and the code status before the manual page appears.
				updateManualActivationPage();
				ret = wizardPageActivationManual;
			}

			return ret;
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Gets the appropriate prepared page after entry page.
		/// </summary>
		/// <returns></returns>
		// ====================================================================
		private XtraTabPage getAppropriatePreparedPageAfterEntryPage()
		{
			// The key is written only when it is valid. Entering the key that is already stored
			// also switches the flow to activation.
			if (_temporaryLicenseManager.IsLicenseKeyValid)
			{
				if (MainHost.Current.LicenseManager.CurrentKey == textEditLicenseKey.Text.Trim())
				{
					_entryPoint = EntryPointType.Activation;
				}

				// The key is saved at once, before any activation is tried.
				MainHost.Current.LicenseManager.SetLicenseKey(_temporaryLicenseManager.CurrentKey);
				MainHost.Current.LicenseManager.StoreLicenseToPersistentStorage();
			}

			// A new key that needs activation goes to online activation only if the welcome
			// checkbox is ticked; otherwise it goes to the finish page. An Activation flow goes to
			// online activation or to the chooser. A new key that needs no activation falls
			// through to the finish page.
			if (MainHost.Current.LicenseManager.IsActivationRequired && _entryPoint == EntryPointType.Licensing)
			{
				if (checkEditActivateOnlineAfterLicensing.Checked)
				{
					// proceed with activation
					return wizardPageActivation;
				}
			}
			else if (_entryPoint == EntryPointType.Activation)
			{
				if (checkEditActivateOnlineAfterLicensing.Checked)
				{
					// proceed with activation
					return wizardPageActivation;
				}
				else
				{
					updateManualActivationPage();
					return wizardPageActivationTypeChooser;
				}
			}

			// Prepares the finish page for a key that is stored but not activated. The tolerance
			// decides whether Activate later may be chosen.
			if (!MainHost.Current.LicenseManager.IsLicenseKeyActivated && MainHost.Current.LicenseManager.IsActivationRequired)
			{
				wizardPageFinish.Text = Resources.SR_LicensingWizardForm_PleaseActivateNorvoFen;
				lblSuccessText.Text = Resources.SR_LicensingWizardForm_LicenseValidButRemeberActivation;

				lblActivationHintAfterLicensing.Visible = true;
				checkEditActivateLater.Visible = true;
				checkEditProceedWithActivation.Visible = true;

				if (MainHost.Current.LicenseManager.IsActivationToleranceExceeded)
				{
					checkEditProceedWithActivation.Checked = true;
					checkEditActivateLater.Enabled = false;
				}
				else
				{
					checkEditActivateLater.Checked = true;
					checkEditActivateLater.Enabled = true;
				}
			}
			else
			{
				wizardPageFinish.Text = Resources.SR_LicensingWizardForm_NorvoFenLicensedSuccessfully;
				lblSuccessText.Text = Resources.SR_LicensingWizardForm_NorvoFenNowActivated;
				lblActivationHintAfterLicensing.Visible = false;
				checkEditActivateLater.Visible = false;
				checkEditProceedWithActivation.Visible = false;
			}

			// Runs after the radio buttons are set, and may override them again when the tolerance
			// has passed.
			lblActivationHintAfterLicensing.Text = getActivationHint();

			return wizardPageFinish;
		}

		#endregion

		#region Event Handlers

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the OpenLink event of the hyperLinkEditBuyNow control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.OpenLinkEventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void hyperLinkEditBuyNow_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// Marks the link handled so the editor skips its own link opening; the host runs the
			// named online command instead.
			e.Handled = true;
			MainHost.Current.ExecuteOnlineCommand("BuyFromFreewareVersion");
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the OpenLink event of the linkSendMail control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.OpenLinkEventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void linkSendMail_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			e.Handled = true;
			// Builds a mailto URI with a localized subject and body and appends the stored
			// installation ID to the body. Process.Start hands the URI to the system's default
			// mail handler.
			string url = string.Format("mailto:activation@software-vendor.example?subject={0}&body={1}{2}", Resources.SR_LicensingWizardForm_linkSendMail_ActivationRequestSubject, Resources.SR_LicensingWizardForm_linkSendMail_ActivationRequestBody2, MainHost.Current.LicenseManager.CurrentInstallationID);
			Process.Start(url);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the DoWork event of the backgroundWorkerActivation control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void backgroundWorkerActivation_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread, before the activation call and before the resource
			// lookups in the catch below.
			MainHost.Current.ApplyCulture();

			try
			{
				// Passes this form as the ILicensingCallback. Progress reports reach the status
				// label through ReportProgress and ProgressChanged, and the proxy comes from
				// WebServiceManager.
				MainHost.Current.LicenseManager.ActivateLicense(this);

				if (MainHost.Current.LicenseManager.IsLicenseKeyActivated)
				{
					_activationError = false;
					_activationErrorText = String.Empty;
				}
			}
			catch (Exception exception)
			{
				_activationError = true;

				// Messages that contain the error-code marker resource are mapped through
				// dispatchLicenseActivationFailedErrorCode.
				if (exception.Message.Contains(Resources.LicensingSkinnedWizardForm_backgroundWorkerActivation_DoWork_Error_code_))
				{
					_activationErrorText = dispatchLicenseActivationFailedErrorCode(exception);
				}
				else if (exception.GetType() == typeof(SoapException) || exception.GetType() == typeof(WebException))
				{
					// Only exact types match here: subclasses of SoapException or WebException
					// fall through to the rethrow.
					_activationErrorText = exception.Message;
				}
				else
				{
					// Any other exception leaves DoWork, and the worker passes it to
					// RunWorkerCompleted as Error, where the host is notified. The finish page is
					// still prepared, with _activationError already true.
					throw;
				}
			}
		}

		// ====================================================================
		#endregion
	}

	#endregion
}
