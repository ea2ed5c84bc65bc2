/*
 * Runs a linked-converter upgrade of a web project. It translates the caller's
 * UpgradeWithLinkedDllInformation into the runtime's perform and additional-information objects
 * and passes both to WebProjectNewUpgradeController. MainHost.Instance supplies the project
 * loaders and the backup, global-folder and PHP-check environments, and the controller's result is
 * returned unchanged.
 */
using System;
using System.Windows.Forms;
using EltaTor.Common.IO;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.DynamicModules;
using NorvoFen.Main.Main;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.RuntimeApp.Upgrading;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;

namespace NorvoFen.Main.ProjectUpgrading
{
    public static class HighLevelUpgradeWithLinkedDllHelper
    {
        public static WebProjectUpgradePerformResult Upgrade(UpgradeWithLinkedDllInformation information, IntPtr handle)
        {
            // The upgrade itself loads projects in NotReadOnly mode. Validation errors are not
            // ignored here, and the temporary project is not kept on error.
            var info = new WebProjectUpgradePerformInformation
            {
                WebProjectBaseFolderPath = information.WebProjectBaseFolderPath,
                QuickLoadWebProjectFunc = path => MainHost.Instance.SimpleLoadWebProject(path, NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ReadOnlyMode.NotReadOnly),
                Force = information.Force,
                ForceRealWebProjectBaseFolder = false,
                Progress = new Cancelable(a =>
                {
                    // The progress argument is discarded and null is forwarded; the callback
                    // always reports not canceled, so the upgrade cannot be stopped through this
                    // hook.
                    information.ProgressAction?.Invoke(null);
                    return CancelMode.NotCanceledByUser;
                }),
                IsMajorUpgrade = information.UpgradeCheckResult.IsMajorVersionUpgrade,
                NeedLegacyConverter = information.UpgradeCheckResult.NeedLegacyConverter,
                MajorUpgradeFromVersion = information.UpgradeCheckResult.MajorUpgradeFromVersion,
                LayoutDownloader = new LayoutDownloadController(),
                WidgetDownloader = new WidgetDownloadController(),
                IgnoreValidationErrors = false, /* no ignoring by default */
                KeepTemporaryProjectOnError = false,
                UpgradeModuleDownloader = () => DynamicModulesHelper.CheckAndDownloadModule("upgrade", null),
                ParentWindowHandle = handle,
                BackupEnvironment = MainHost.Instance
            };
            // Supplies a second loader that opens projects in ReadOnly mode, next to the
            // NotReadOnly loader in info.
            var runtimeInfo = new WebProjectNewUpgradeControllerAdditionalInformation
            {
                GlobalFolderEnvironment = MainHost.Instance,
                PhpCheckEnvironment = MainHost.Instance,
                QuickLoadWebProjectReadOnlyFunc = path => MainHost.Instance.SimpleLoadWebProject(path, NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ReadOnlyMode.ReadOnly)
            };
            
            /* call the upgrade controller from runtime */
            var result = WebProjectNewUpgradeController.PerformUpgradeWithLinkedNewConverterRuntime(info, runtimeInfo);

            return result;
        }
    }
}
