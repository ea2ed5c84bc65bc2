/*
 * Reports whether either of two fixed registry keys exists under the current user hive, returning
 * true at the first one found. Before each lookup it polls the optional callback, and if that
 * returns true it throws CancelOperationException.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Zeta.EnterpriseLibrary.Common.IO;

namespace NorvoFen.Main.UI.Project.NewWebsiteGeneration
{
	internal class PreviousVersionChecker
	{
		public delegate bool WantCancel();

		public bool CheckForPreviousVersions(WantCancel wantCancel)
		{
			checkThrowCancel(wantCancel);

			RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\NorvoFen 10");

			if (null != regKey)
			{
				// Only the key's existence matters, so it is closed at once.
				regKey.Close();
				return true;
			}

			checkThrowCancel(wantCancel);

			regKey = Registry.CurrentUser.OpenSubKey(@"Software\NorvoFen Desktop 9");

			if (null != regKey)
			{
				regKey.Close();
				return true;
			}

			return false;
		}

		private static void checkThrowCancel(WantCancel wantCancel)
		{
			if (null != wantCancel && wantCancel())
			{
				throw new CancelOperationException();
			}
		}
	}
}
