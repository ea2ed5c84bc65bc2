/*
 * Shows a modal license-upgrade information form for a Design or Layout context and a minimum
 * license, and blocks until the user closes it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;

namespace NorvoFen.Main.Project.Creation;

public static class LicenseNotifyHelper
{
	public static void NotifyLicense(IWin32Window owner, InfoMode mode, MinimumLayoutLicense license)
	{
		// A form shown modally is not disposed when it closes, so the using block releases it.
		using (UpgradeLicenseInfoForm upgradeLicenseInfoForm = new UpgradeLicenseInfoForm
		{
			Mode = mode,
			License = license
		})
		{
			((XtraForm)upgradeLicenseInfoForm).ShowDialog(owner);
		}
	}

	public enum InfoMode
	{
		[Description("Design")]
		Design,
		[Description("Layout")]
		Layout
	}
}
