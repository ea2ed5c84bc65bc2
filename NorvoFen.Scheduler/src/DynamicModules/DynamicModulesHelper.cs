/*
 * Returns the executable path of a dynamic module, after DynamicModulesManager has found,
 * downloaded or refreshed the module folder.
 */
using NorvoFen.Scheduler.DynamicCodeLoader;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Linq;
using Microsoft.CSharp;
using ZetaLongPaths;

namespace NorvoFen.Scheduler.DynamicModules
{
	internal static class DynamicModulesHelper
	{
		public static string CheckAndDownloadModule(string moduleName, EltaTor.Common.IO.Cancelable cancelable = null)
		{
			var result = DynamicModulesManager.CheckAndDownloadModule(moduleName, cancelable);

			return findExe(moduleName, result);
		}

		/// <summary>
		/// For "upgrade" only zpupgrader.exe qualifies, otherwise the first .exe found; names
		/// ending in .vshost.exe are skipped, and null comes back when nothing matches.
		/// </summary>
		private static string findExe(string moduleName, ZlpDirectoryInfo moduleFolder)
		{
			if (moduleName.EqualsNoCase("upgrade"))
			{
				var updaters = moduleFolder.GetFiles("zpupgrader.exe");
				var updater = updaters.FirstOrDefault(e => !e.Name.EndsWithNoCase(".vshost.exe"));
				return updater?.FullName;
			}

			var exes = moduleFolder.GetFiles("*.exe");
			var exe = exes.FirstOrDefault(e => !e.Name.EndsWithNoCase(".vshost.exe"));
			return exe?.FullName;
		}
	}
}
