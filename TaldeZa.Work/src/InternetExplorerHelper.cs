using Microsoft.Win32;

namespace TaldeZa.Work {
	public static class InternetExplorerHelper {
		public static void TrySuppressLongRunningScriptErrors() {
			using(
				var key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Styles")) {
				// set to one billion to prevent scripts from timing out
				key.SetValue("MaxScriptStatements", 1000000000);
			}
		}
	}
}
