namespace NorvoFen.Main.UI.Main {
	using System;
	using System.Windows.Forms;
	using Zeta.EnterpriseLibrary.Common.IO;
	using NorvoFen.RuntimeBase.App;
	
	internal static class SplashScreenHider {
		private static bool _hasHidden = false;
		internal static void HideSplashScreen() {
			if (!_hasHidden) {
				_hasHidden = true;
				string id = ProducerCommandLineInfo.Current.SplashID;
				if (!String.IsNullOrEmpty(id)) {
					string dp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					string fp = PathHelper.Combine(dp, id + ".tmp");
					SafeFileOperations.SafeDeleteFile(fp);
				};
			};
		} // HideSplashScreen
	} // SplashScreenHider
} // NorvoFen.Main.UI.Main
