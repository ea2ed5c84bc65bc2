/*
 * Implements the upgrade-project command, which checks a web project on disk for a needed upgrade
 * and carries it out. Perform reopens the project with an open check forced to succeed, reads an
 * optional forced database version and hands over to DoUpdateProject. DoUpdateProject closes the
 * project and asks the upgrade controller whether and how to upgrade. It then runs either the
 * legacy converter from a downloaded dynamic module or the linked new converter runtime. After a
 * new-converter upgrade it reopens the project repeatedly to download shared layout, layout and
 * widgets, and closes it at the end; failed conversions are logged and thrown.
 */
using System;
using Newtonsoft.Json;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeApp.Upgrading;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Scheduler.AppHost;
using NorvoFen.Scheduler.CommandLineTasks.Base;
using NorvoFen.Scheduler.DynamicModules;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.Scheduler.Updating;

namespace NorvoFen.Scheduler.CommandLineTasks
{
	internal sealed class CmdLineTaskUpgradeProject : CmdLineTaskBase
	{
        #region implemented abstract members of CmdLineTask
        public override void Perform(ProducerCommandLineInfo cmdLineInfo, WebProject project)
        {
            LogCentral.Current.Info($"Prüfe auf Aktualisierung von Projekt „{project.SettingsGeneral.Title}“.");
            var ctx = project.Context;
            // The folder path is kept before ReopenProject closes and replaces the project,
            // because later steps reload from it.
            var folderPath = project.BaseFolderPath.Clone();
            ReopenProject(folderPath, ref project, ctx);

            // The dbversion option becomes forceDbVersion, which DoUpdateProject applies to the
            // project before closing it.
            var forceDbVersion = ConvertHelper.ToInt32(cmdLineInfo.GetValue("dbversion"));
            
            DoUpdateProject(project, folderPath, ctx, false, forceDbVersion);
        }

        /// <summary>
        /// The caller's variable is replaced through ref. An existing project is fully closed
        /// first, and a null project skips the close. The CheckOpen handler sets Success to true,
        /// so the open check cannot block loading.
        /// </summary>
        public static void ReopenProject(ZlpDirectoryInfo folderPath, ref WebProject project, WebProjectContext ctx)
        {
            if (project != null)
                WebProjectCloseAndOpenController.FullyCloseWebProject(project);
            project = new WebProject(ctx);
            project.Events.CheckOpen.Add((s, e) => e.Success = true, true);
            project.Load(new ZlpFileOrDirectoryInfo(folderPath));
        }

        public static void DoUpdateProject(WebProject project, ZlpDirectoryInfo folderPath, WebProjectContext ctx, bool force, int forceDbVersion = 0)
        {
            // The forced database version is applied while the project is still open, before path
            // and title are captured and the project is closed.
            WebProjectUpgradeController.ForceDbVersion(project, forceDbVersion);

            string baseFolderPath = project.BaseFolderPath.FullName;
            string projectTitle = project.SettingsGeneral.Title;
            // The upgrade check and converters work from the folder path only, so the project is
            // closed first. Setting null clears only this method's copy of the reference.
            WebProjectCloseAndOpenController.FullyCloseWebProject(project);
            project = null;

            var upgradeCheckInfo = new WebProjectUpgradeCheckInformation
            {
                WebProjectBaseFolderPath = baseFolderPath,
                Force = force,
                LayoutDownloader = new LayoutDownloadController(),
                WidgetDownloader = new WidgetDownloadController(),
                GetOnlineCommandUrl = RuntimeAppBaseHost.GetOnlineCommandUrl
            };
            // The check result decides whether an upgrade is needed and which converter runs.
            var ucr = WebProjectUpgradeController.CheckUpdate(upgradeCheckInfo);
            if (ucr.NeedUpgrade)
            {
                LogCentral.Current.Info($"Projekt „{projectTitle}“ muss aktualisiert werden.");
                // The legacy branch runs the upgrade through an external process in the "upgrade"
                // dynamic module, which is downloaded on demand.
                if (ucr.NeedLegacyConverter)
                {
                    LogCentral.Current.Info($"Aktualisiere Projekt „{projectTitle}“ mit Legacy-Konverter.");
                    var result = WebProjectUpgradeController.PerformUpgradeThroughExternalUpgradeProcessInDynamicModule(new WebProjectUpgradePerformInformation
                    {
                        WebProjectBaseFolderPath = baseFolderPath,
                        QuickLoadWebProjectFunc = path => SchedulerHost.Current.SimpleLoadWebProject(path),
                        Force = force,
                        ForceRealWebProjectBaseFolder = true,
                        IsMajorUpgrade = ucr.IsMajorVersionUpgrade,
                        NeedLegacyConverter = ucr.NeedLegacyConverter,
                        KeepTemporaryProjectOnError = false,
                        IgnoreValidationErrors = true,
                        MajorUpgradeFromVersion = ucr.MajorUpgradeFromVersion,
                        LayoutDownloader = new LayoutDownloadController(),
                        WidgetDownloader = new WidgetDownloadController(),
                        BackupEnvironment = SchedulerHost.Current,
                        UpgradeModuleDownloader = () => DynamicModulesHelper.CheckAndDownloadModule("upgrade"),
                        Progress = new Cancelable(o =>
                        {
                            // The progress callback logs each non-null report and always returns
                            // Continue, so the upgrade is never cancelled from here.
                            if (o != null)
                                LogCentral.Current.Info(o.ToString());
                            return CancelMode.Continue;
                        })
                    });
                    // handleResult throws when the conversion did not succeed, so the success
                    // message below is only logged after a successful run.
                    handleResult(result);
                    LogCentral.Current.Info($"Projekt „{projectTitle}“ erfolgreich mit Legacy-Konverter aktualisiert.");
                }
                else
                {
                    LogCentral.Current.Info($"Aktualisiere Projekt „{projectTitle}“ mit DLL-Konverter.");
                    // The new converter also receives the scheduler host as global-folder and
                    // PHP-check environment, plus a loader that opens projects read-only for info.
                    var result = WebProjectNewUpgradeController.PerformUpgradeWithLinkedNewConverterRuntime(new WebProjectUpgradePerformInformation
                    {
                        WebProjectBaseFolderPath = baseFolderPath,
                        QuickLoadWebProjectFunc = path => SchedulerHost.Current.SimpleLoadWebProject(path),
                        Force = force,
                        ForceRealWebProjectBaseFolder = true,
                        Progress = new Cancelable(o =>
                        {
                            if (o != null)
                                LogCentral.Current.Info(o.ToString());
                            return CancelMode.Continue;
                        }),
                        IsMajorUpgrade=ucr.IsMajorVersionUpgrade,
                        NeedLegacyConverter = ucr.NeedLegacyConverter,
                        MajorUpgradeFromVersion = ucr.MajorUpgradeFromVersion,
                        LayoutDownloader = new LayoutDownloadController(),
                        WidgetDownloader = new WidgetDownloadController(),
                        KeepTemporaryProjectOnError = false,
                        IgnoreValidationErrors = true,
                        UpgradeModuleDownloader = () => DynamicModulesHelper.CheckAndDownloadModule("upgrade"),
                        ParentWindowHandle = IntPtr.Zero,
                        BackupEnvironment = SchedulerHost.Current,
                        SkinName = null,
                    }, new WebProjectNewUpgradeControllerAdditionalInformation
                        {
                            GlobalFolderEnvironment = SchedulerHost.Current,
                            PhpCheckEnvironment = SchedulerHost.Current,
                            QuickLoadWebProjectReadOnlyFunc = path => SchedulerHost.Current.SimpleLoadWebProject(path, ReadOnlyMode.ReadInfoOnly)
                        });
                    // A failed conversion throws here, before any project is reopened.
                    handleResult(result);

                    // ist noch nicht geöffnet
                    ReopenProject(folderPath, ref project, ctx);
                    // The project is reloaded before each download step, so every step starts from
                    // a freshly loaded instance.
                    LayoutDownloadController.CheckDownloadSharedLayout(project, null);

                    ReopenProject(folderPath, ref project, ctx);
                    var layout = project.GetLayout(true);
                    // The layout download runs only when the project returns a layout.
                    if (layout != null)
                        LayoutDownloadController.CheckDownloadLayout(project, layout, null);

                    WidgetDownloadController.CheckDownloadWidgets(project, null);

                    // A final reopen and close leaves the method with no project open.
                    ReopenProject(folderPath, ref project, ctx);
                    WebProjectCloseAndOpenController.FullyCloseWebProject(project);
                    project = null;
                }
                LogCentral.Current.Info($"Projekt „{projectTitle}“ erfolgreich mit DLL-Konverter aktualisiert.");
            }
            else
                LogCentral.Current.Info($"Project „{projectTitle}“ muss nicht aktualisiert werden.");
        }

        /// <summary>
        /// The full result text is logged between separators. On failure, a general exception is
        /// thrown carrying the whole result as indented JSON under the "Upgrade Result" data key.
        /// </summary>
        private static void handleResult(WebProjectUpgradePerformResult ur)
        {
            LogCentral.Current.Info("Ergebnis der Konvertierung:");
            LogCentral.Current.Info("---");
            LogCentral.Current.Info(ur.MakeFullText());
            LogCentral.Current.Info("---");
            if (!ur.DidSucceed())
            {
                var ex = new Exception("Fehler beim Konvertieren.");
                ex.Data["Upgrade Result"] = JsonConvert.SerializeObject(ur, Formatting.Indented);
                throw ex;
            }
        }

        /// <summary>
        /// The factory compares this name with the requested command to select this task.
        /// </summary>
        public override string CmdName
        {
            get
            {
                return "upgrade-project";
            }
        }
        #endregion
	}
}
