using System.Linq;
using ZetaLongPaths;

namespace NorvoFen.Main.DynamicModules
{
	/// <summary>
	/// Fetches a module (e.g. "upgrade") through <see cref="DynamicModulesManager"/> and names the
	/// program in it that is to be started; the scheduler has the same helper.
	/// </summary>
	internal static class DynamicModulesHelper
	{
		public static string CheckAndDownloadModule(string moduleName, EltaTor.Common.IO.Cancelable cancelable = null)
		{
			var result = DynamicModulesManager.CheckAndDownloadModule(moduleName, cancelable);

			return findExe(moduleName, result);
		}

		private static string findExe(string moduleName, ZlpDirectoryInfo result)
		{
			if (moduleName.EqualsNoCase("upgrade"))
			{
				var updaters = result.GetFiles("zpupgrader.exe");
				var updater = updaters.FirstOrDefault(e => !e.Name.EndsWithNoCase(".vshost.exe"));
				return updater?.FullName;
			}

			var exes = result.GetFiles("*.exe");
			var exe = exes.FirstOrDefault(e => !e.Name.EndsWithNoCase(".vshost.exe"));
			return exe?.FullName;
		}
	}
}
