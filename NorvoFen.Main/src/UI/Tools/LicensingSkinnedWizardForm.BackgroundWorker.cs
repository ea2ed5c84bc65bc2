#region Using Directives

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code;
using System.ComponentModel;
using System.Web.Services.Protocols;
using NorvoFen.Main.Properties;
using NorvoFen.LicensingV11;

#endregion

namespace NorvoFen.Main.UI.Tools
{
	#region Partial Class LicensingWizardForm

	// ========================================================================
	/// <summary>
	/// Partial Class LicensingWizardForm.
	/// </summary>
	// ========================================================================
	public partial class LicensingSkinnedWizardForm
	{
		#region Event Handlers

		// ====================================================================
		/// <summary>
		/// Handles the ProgressChanged event of the backgroundWorkerActivation control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void backgroundWorkerActivation_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			string status = ((LicenseActivationProgressEventArgs)e.UserState).Status;
			wizardProgressUserControlEx.StatusMessage = status;
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the RunWorkerCompleted event of the backgroundWorkerActivation control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void backgroundWorkerActivation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MainHost.Current.NotifyAboutException(e.Error);
			}

			doProcessAfterActivation();

			wizardControl.SelectedTabPage = wizardPageFinish;
		}

		// ====================================================================
		#endregion
	}

	#endregion
}
