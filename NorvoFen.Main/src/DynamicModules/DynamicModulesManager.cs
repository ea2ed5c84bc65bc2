/*
 * Returns a local folder holding the named dynamic module, downloading it when needed. An existing
 * override folder from the app settings wins; otherwise the module's subfolder under the
 * downloaded-code base folder is used. The version and timestamp of its ModuleVersion.dll, plus
 * environment data, go to the dynamic code loader web service. If the service reports the local
 * copy as outdated, the content is fetched to a temporary file and then unpacked or copied into
 * that folder.
 */
using System;
using EltaTor.Common.IO;
using EltaTor.Tools.Text;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.DynamicCodeLoader;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using EltaTor.Common.IO.Compression;
using NorvoFen.LicensingV16;
using System.Configuration;
using EltaTor.Logging;
using System.Globalization;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.DynamicModules;

public static class DynamicModulesManager
{
    /// <summary>
    /// The cancelable may be null, since every cancellation check here uses a null-conditional
    /// call.
    /// </summary>
    public static ZlpDirectoryInfo CheckAndDownloadModule(string moduleName, Cancelable cancelable)
    {
        var moduleAltOverridePath = getAltFolderPath(moduleName);
        // An override setting that points to a folder that does not exist falls through to the
        // normal download path.
        if (moduleAltOverridePath != null && moduleAltOverridePath.Exists)
            return moduleAltOverridePath;
        DynamicCodeLoaderInformation info = new DynamicCodeLoaderInformation()
        {
            EnvironmentInfo = GetUpdateCheckInfo(),
            ModuleName = moduleName,
        };
        ZlpDirectoryInfo folderForModule =
            ZlpPathHelper.CombineDirectory(((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.DownloadedDynamicCodeBaseFolderPath.FullName, moduleName);
        var versionFile = ZlpPathHelper.CombineFile(folderForModule.FullName, "ModuleVersion.dll");
        if (folderForModule.Exists)
        {
            // Without ModuleVersion.dll the version number and date stay unset, so the service is
            // sent no local version.
            if (versionFile.Exists)
            {
                info.HaveVersionNumber = FileVersionHelper.GetAssemblyVersion(versionFile.FullName).ToString();
                info.HaveVersionDate = versionFile.LastWriteTime;
            }
        }
        cancelable?.CheckThrowCancel();
        var ws = WebServiceManager.Current.DynamicCodeLoaderWS;
        DynamicCodeLoaderResult result = ws.CheckDownloadModule(info);
        cancelable?.CheckThrowCancel();
        folderForModule.CheckCreate();
        if (!result.YourVersionIsUpToDate)
        {
            // The message shows the download size rounded to whole units before the transfer
            // starts.
            cancelable?.CheckThrowCancel("Downloade " + StringHelper.FormatFileSize(result.ContentFileSize, (d, _, _) => Math.Round(d, 0)) + "…");
            using (var temp = WebServiceManager.Current.DownloadTemporaryFile(result.DirectDownloadFromUrl, cancelable))
            {
                // The extension test ignores case, so ".ZIP" also counts. An archive is unpacked
                // into the module folder; any other file is copied in under the name the service
                // returned, overwriting an existing file.
                if (result.ContentFileName.EndsWithNoCase(".zip"))
                {
                    folderForModule.CheckCreate();
                    DecompressionHelper.DecompressFolder(temp.FilePath, folderForModule.FullName, null);
                }
                else
                {
                    folderForModule.CheckCreate();
                    var destPath = ZlpPathHelper.GetFullPath(ZlpPathHelper.Combine(folderForModule.FullName, result.ContentFileName));
                    // The trailing separator stops a sibling folder from passing the prefix test:
                    // for module "Rep", a target in "Rep2\x.dll" does not start with "...\Rep\"
                    // and is rejected.
                    var basePath = ZlpPathHelper.GetFullPath(folderForModule.FullName).TrimEnd('\\', '/') + "\\";
                    // A content name such as "..\x.dll" resolves outside the module folder and
                    // causes this throw.
                    if (!destPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                        throw new InvalidOperationException("Invalid module content file name „" + result.ContentFileName + "“.");
                    ZlpIOHelper.CopyFile(temp.FilePath, destPath, true);
                }
            }
            cancelable?.CheckThrowCancel(string.Empty);
        }
        return folderForModule;
    }

    private static ZlpDirectoryInfo getAltFolderPath(string moduleName)
    {
        // The key is "dynModulePath." plus the module name, for example "dynModulePath.Reports". A
        // missing or empty value yields null after macro expansion.
        var moduleAltOverridePath = ConfigurationManager.AppSettings["dynModulePath." + moduleName];
        moduleAltOverridePath = LogCentral.ExpandFilePathMacros(moduleAltOverridePath);
        if (string.IsNullOrEmpty(moduleAltOverridePath))
            return null;
        // Host parameters are expanded after the logging macros, so the value may use both kinds.
        return new ZlpDirectoryInfo(MainHost.Instance.HighLevelExpandParameters(moduleAltOverridePath));
    }

    /// <summary>
    /// Collects the license key, build version and date, runtime and OS details, and the culture
    /// IDs sent with each module check.
    /// </summary>
    private static SafeApplicationEnvironmentInformation GetUpdateCheckInfo()
    {
        SafeApplicationEnvironmentInformation info =
            new SafeApplicationEnvironmentInformation()
            {
                LicenseKey = LicenseManager.Instance.CurrentKey,
                NetVersion = Environment.Version.ToString(),
                UsedUILanguage3 = MainHost.Instance.UsedUILanguage2,
                VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
                VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                CurrentCultureLCID = CultureInfo.CurrentCulture.LCID,
                CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID,
                OS = Environment.OSVersion.VersionString,
                Is64BitOperatingSystem = Environment.Is64BitOperatingSystem,
                Is64BitProcess = Environment.Is64BitProcess,
            };
        return info;
    }
}
