#region Using Directives

using System;
using System.Net;

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code;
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
	public partial class LicensingSkinnedWizardForm : ILicensingCallback
	{
		#region ILicensingCallback Members

		// ====================================================================
		/// <summary>
		/// Licenses the activation progress.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="NorvoFen.LicensingV11.LicenseActivationProgressEventArgs"/> instance containing the event data.</param>
		// ====================================================================
		void ILicensingCallback.LicenseActivationProgress(LicenseManager sender, LicenseActivationProgressEventArgs args)
		{
			backgroundWorkerActivation.ReportProgress(0, args);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Gets the proxy.
		/// </summary>
		/// <returns>WebProxy.</returns>
		// ====================================================================
		IWebProxy ILicensingCallback.GetProxy()
		{
			return WebServiceManager.Current.WebProxy;
			
		}

		// ====================================================================
		#endregion
		#region Event Handlers

		private void checkEditProceedWithActivation_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void checkEditActivateLater_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		// ====================================================================

		// ====================================================================
		/// <summary>
		/// Handles the Enter event of the textEditInstallationId control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		// ====================================================================
		private void textEditInstallationId_Enter(object sender, EventArgs e)
		{
			(textEditInstallationId as DevExpress.XtraEditors.BaseEdit).SelectAll();
		}
		#endregion
	}

	#endregion
}
