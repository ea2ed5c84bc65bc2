/*
 * Provides the local folder of a named dynamic module and keeps it current with the backend. A
 * folder configured in the application settings is used as it is. Otherwise the module's folder
 * under the downloaded-code base folder is checked for its version file, and the version and
 * environment details are sent to the DynamicCodeLoader web service. If the service reports a
 * newer version, the package is downloaded and unpacked or copied into that folder. Cancellation
 * is checked between these steps.
 */
using NorvoFen.Scheduler.DynamicCodeLoader;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Globalization;
using Microsoft.CSharp;
using EltaTor.Common.IO;
using EltaTor.Tools.Text;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.Scheduler.AppHost;
using NorvoFen.Scheduler.Logic;
using ZetaLongPaths;
using ZetaLongPaths.Native;

namespace NorvoFen.Scheduler.DynamicModules
{
	public static class DynamicModulesManager
	{
		public static ZlpDirectoryInfo CheckAndDownloadModule(string moduleName, Cancelable cancelable)
		{
			// An existing override folder skips everything, with no version check and no download;
			// a configured path that does not exist falls through to the normal update.
			var result = getAltFolderPath(moduleName);
			if (result != null && result.Exists)
			{
				return result;
			}

			var info = new DynamicCodeLoaderInformation
			{
				EnvironmentInfo = GetUpdateCheckInfo(),
				ModuleName = moduleName,
			};

			// Prüfe aktuelle Version

			var folderStorages = (IGlobalFolderEnvironment)SchedulerHost.Current;

			var moduleDir = ZlpPathHelper.CombineDirectory(folderStorages.FolderStorageManager.DownloadedDynamicCodeBaseFolderPath.FullName, moduleName);
			if (moduleDir.Exists)
			{
				// The version and write date of ModuleVersion.dll are reported to the service;
				// without the file both stay unset.
				var versionFile = ZlpPathHelper.CombineFile(moduleDir.FullName, "ModuleVersion.dll");
				if (versionFile.Exists)
				{
					info.HaveVersionNumber = FileVersionHelper.GetAssemblyVersion(versionFile.FullName).ToString();
					info.HaveVersionDate = versionFile.LastWriteTime;
				}
			}

			CancelHelper.CheckThrowCancel(cancelable);

			var webService = Logic.WebServiceManager.Current.DynamicCodeLoaderWS;
			var r = webService.CheckDownloadModule(info);

			CancelHelper.CheckThrowCancel(cancelable);

			// The folder is created even when the service reports the version as current.
			moduleDir.CheckCreate();

			if (!r.YourVersionIsUpToDate)
			{
				CancelHelper.CheckThrowCancel(cancelable, "Downloade " + r.ContentFileSize.FormatFileSize((c, type, digits) => Math.Round(c)) + "…");

				// The using block disposes the temporary-file wrapper once the content has been
				// unpacked or copied.
				using (var p = WebServiceManager.Current.DownloadTemporaryFile(r.DirectDownloadFromUrl, cancelable))
				{
					if (r.ContentFileName.EndsWithNoCase(".zip"))
					{
						moduleDir.CheckCreate();
						EltaTor.Common.IO.Compression.DecompressionHelper.DecompressFolder(p.FilePath, moduleDir.FullName, null);
					}
					else
					{
						moduleDir.CheckCreate();
						// A non-zip package is copied as one file under the name the server
						// supplies, overwriting any existing file.
						var target = combineInsideFolder(moduleDir.FullName, r.ContentFileName);
						ZlpIOHelper.CopyFile(p.FilePath, target, true);
					}
				}

				CancelHelper.CheckThrowCancel(cancelable, string.Empty);
			}

			return moduleDir;
		}

		private static string combineInsideFolder(string folderPath, string fileName)
		{
			// The trailing separator makes the prefix check exact: for folder C:\m\x, the name
			// ..\a.exe resolves to C:\m\a.exe, which fails against C:\m\x\, and a file in sibling
			// folder C:\m\x2 cannot pass either.
			var basePath = ZlpPathHelper.GetFullPath(folderPath).TrimEnd('\\', '/') + "\\";
			var result = ZlpPathHelper.GetFullPath(ZlpPathHelper.Combine(basePath, fileName));
			if (!result.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
			{
				throw new InvalidOperationException("Ungültiger Dateiname „" + fileName + "“.");
			}

			return result;
		}

		private static ZlpDirectoryInfo getAltFolderPath(string moduleName)
		{
			// Looks up an app setting such as dynModulePath.upgrade and expands its parameters
			// through the scheduler host; a missing or empty value yields null.
			var key = "dynModulePath." + moduleName;
			var path = ConfigurationManager.AppSettings[key];
			if (string.IsNullOrEmpty(path)) return null;
			return new ZlpDirectoryInfo(SchedulerHost.Current.HighLevelExpandParameters(path));
		}

		private static SafeApplicationEnvironmentInformation GetUpdateCheckInfo()
		{
#pragma warning disable 612 // UILanguage ist veraltet
			var result = new SafeApplicationEnvironmentInformation
			{
				LicenseKey = NorvoFen.LicensingV16.LicenseManager.Instance.CurrentKey,
				NetVersion = Environment.Version.ToString(),
				UsedUILanguage3 = SchedulerHost.Current.UsedUILanguage2,
				VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
				VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),

				CurrentCultureLCID = CultureInfo.CurrentCulture.LCID,
				CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID,

				OS = Environment.OSVersion.VersionString,
				Is64BitOperatingSystem = Environment.Is64BitOperatingSystem,
				Is64BitProcess = Environment.Is64BitProcess,
			};
#pragma warning restore 612

			return result;
		}
	}
}
