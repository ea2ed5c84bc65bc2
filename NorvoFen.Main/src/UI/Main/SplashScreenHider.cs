/*
 * Deletes a file named after the command-line splash ID plus ".tmp" from the Personal special
 * folder, only on the first call.
 */
namespace NorvoFen.Main.Main {
	using System;
	using System.Windows.Forms;
	using ZetaLongPaths;
	using NorvoFen.RuntimeBase.App;
	
	internal static class SplashScreenHider {
		private static bool _hasHidden = false;
		internal static void HideSplashScreen() {
			if (!_hasHidden) {
				// Set before the ID check, so later calls return at once even when no ID was
				// given.
				_hasHidden = true;
				string id = ProducerCommandLineInfo.Current.SplashID;
				if (!String.IsNullOrEmpty(id)) {
					string dp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					string fp = ZlpPathHelper.Combine(dp, id + ".tmp");
					ZlpSafeFileOperations.SafeDeleteFile(fp);
				};
			};
		} // HideSplashScreen
	} // SplashScreenHider
} // NorvoFen.Main.Main
