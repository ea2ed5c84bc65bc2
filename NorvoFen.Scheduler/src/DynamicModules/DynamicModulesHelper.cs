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

		private static string findExe(string moduleName, ZlpDirectoryInfo result)
		{
			if (moduleName.EqualsNoCase("upgrade"))
			{
				var updaters = result.GetFiles("zpupgrader.exe");
				var updater = updaters.FirstOrDefault(e => !e.Name.EndsWithNoCase(".vshost.exe"));
				return updater?.FullName;
			}

			var exes = result.GetFiles("*.exe");
			var result2 = exes.FirstOrDefault(e => !e.Name.EndsWithNoCase(".vshost.exe"));
			return result2?.FullName;
		}
	}
}
