/*
 * Upgrades a web project in place with the new converter runtime. It validates layouts, fully
 * closes the project, runs UpgradeController.UpgradeEverything with the same folder as source and
 * destination, then maps the UpgradeResult into a WebProjectUpgradePerformResult. Cancellation
 * becomes a flag, and other upgrade failures are collected into the result instead of being
 * thrown. The project is then reopened, and downloaded layouts or widgets can raise the rebuild
 * suggestion. Only MustUpdateProgramException leaves the method, rewrapped as
 * UpdateProgramRequiredException. The private helpers copy or filter UpgradeResult collections and
 * treat null inputs as empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common.IO;
using NorvoFen.Upgrading.NewConverterRuntime.Webbing.BruteChecks;
using NorvoFen.RuntimeBusinessLogic.Upgrading.Core;

namespace NorvoFen.Main.Upgrading
{
    internal static class WebProjectNewUpgradeController
    {
        /// <summary>
        /// Total progress steps reported by the converter; counting starts at FirstStep 1.
        /// </summary>
        private const int NonLegacyConverterSteps = 4;

        public static WebProjectUpgradePerformResult PerformUpgradeWithLinkedNewConverterRuntime(
            WebProjectUpgradePerformInformation info)
        {
            try
            {
                // Runs while the project is still open, before any closing or converting.
                doConversionPossibleChecks(info);

                // Paths and context are captured before FullyCloseWebProject, because they are
                // needed after the project is closed.
                string currentProjectBaseFolderPath = info.WebProject.BaseFolderPath.FullName;
                WebProjectContext context = info.WebProject.Context;

                // Kept so that QuickReopenWebProject can reopen the project from the same folder
                // afterwards.
                string currentFolderLink = info.WebProject.SettingsGeneral.BaseFolder.FullName;
                WebProjectCloseAndOpenController.FullyCloseWebProject(info.WebProject);

                // Source and destination folders are identical, so the conversion replaces the
                // project in its own folder.
                var upgradeInformation = new UpgradeInformation
                {
                    TotalSteps = NonLegacyConverterSteps,
                    FirstStep = 1,
                    WebProjectContext = context,
                    BackupEnvironment = MainHost.Instance,
                    PhpCheckEnvironment = MainHost.Instance,

                    LayoutDownloader = new LayoutDownloadController(),
                    WidgetDownloader = new WidgetDownloadController(),
                    Progress = info.Progress,

                    CurrentProjectBaseFolderPath = currentProjectBaseFolderPath,

                    DestinationProjectBaseFolderPath = currentProjectBaseFolderPath,
                    Force = info.Force,

                    MajorUpgradeFromVersion = info.MajorUpgradeFromVersion,
                    IsMajorUpgrade = getIsMajorUpgrade(info),
                    LatestProgramVersion = ProducerAssemblyInformation.EntryAssemblyVersion,

                    NoMoveBeforeAndAfterConverting = false,

                    MainProgramRootInstallationFolderPath =
                        ((IGlobalFolderEnvironment) MainHost.Instance).FolderStorageManager.RootInstallationFolder
                        .FullName,
                    KeepTemporaryProjectOnError = info.KeepTemporaryProjectOnError,

                    IgnoreValidationErrors = info.IgnoreValidationErrors,

                    ExternalFunctionsProvider = null
                };


                // Created up front so the catch blocks have an object to record into; after a
                // cancellation it stays empty.
                UpgradeResult upgradeResult = new UpgradeResult();

                bool isCancelled = false;
                try
                {
                    upgradeResult = UpgradeController.UpgradeEverything(upgradeInformation);
                }
                catch (OperationCanceledException)
                {
                    isCancelled = true;
                }
                catch (Exception exc)
                {
                    // The converter may attach a temporary project path to the exception's Data;
                    // it is kept only if that folder still exists.
                    var tempProjPath = exc.Data["TemporaryProjectOnErrorFolderPath"] as string;
                    if (tempProjPath != null)
                    {
                        if (ZlpIOHelper.DirectoryExists(tempProjPath))
                        {
                            upgradeResult.TemporaryProjectOnErrorFolderPath = tempProjPath;
                        }
                    }
                    upgradeResult.Exceptions.Add(exc);
                }


                // Exceptions and ignored validation exceptions are copied into new lists.
                // ErrorsAndWarnings merges exceptions and message entries.
                WebProjectUpgradePerformResult result = new WebProjectUpgradePerformResult
                {
                    ProjectBasePath = upgradeResult.ProjectBasePath,

                    OriginalSourceProjectBasePath = currentProjectBaseFolderPath,
                    IsMajorVersionUpgrade = info.IsMajorUpgrade,

                    Exceptions = makeExceptions(upgradeResult),

                    ErrorsAndWarnings = makeErrorsAndWarnings(upgradeResult),

                    IgnoredValidationExceptions = getResultIgnoredValidationExceptions(upgradeResult),

                    RebuildSuggestion = makeRebuildSuggestion(upgradeResult),
                    TemporaryProjectOnErrorFolderPath = upgradeResult.TemporaryProjectOnErrorFolderPath,
                    AdditionalFilesToSendDuringProjectReporting = null,
                    Cancelled = isCancelled,
                };


                // Reached after success, cancellation or a caught failure alike, so the project is
                // reopened in each of these cases.
                WebProjectCloseAndOpenController.QuickReopenWebProject(info.WebProject, currentFolderLink);

                // The shared-layout check runs once here, and its result feeds both rebuild
                // conditions below.
                bool isGlobalLayoutDownloaded = info.LayoutDownloader.CheckDownloadSharedLayout(info.WebProject);
                Layout layout = info.WebProject.GetLayout(true);
                // The project layout download check runs whenever a layout exists, even when the
                // shared layout was already downloaded, because it is the left operand.
                if ((layout != null && info.LayoutDownloader.CheckDownloadLayout(info.WebProject, layout)) ||
                    isGlobalLayoutDownloaded)
                {
                    result.RebuildSuggestion = WebProjectUpgradePerformResult.RebuildType.WantRebuild;
                }

                // The widget check always runs; a positive result overrides the rebuild suggestion
                // mapped from the converter.
                if (info.WidgetDownloader.CheckDownloadWidgets(info.WebProject) || isGlobalLayoutDownloaded)
                {
                    result.RebuildSuggestion = WebProjectUpgradePerformResult.RebuildType.WantRebuild;
                }


                return result;
            }
            catch (MustUpdateProgramException mupe)
            {
                // The converter's exception becomes the inner exception, and its message is kept.
                throw new UpdateProgramRequiredException(mupe.Message, mupe);
            }
        }


        /// <summary>
        /// Checks the project folder against the global layouts folder.
        /// </summary>
        private static void doConversionPossibleChecks(WebProjectUpgradePerformInformation info)
        {
            var checker = new BruteValidLayoutChecker(((IBackupEnvironment)MainHost.Instance).FolderStorageManager.GlobalLayoutsFolder, info.WebProject.BaseFolderPath.FullName);
            checker.Check(false);
        }

        private static bool getIsMajorUpgrade(WebProjectUpgradePerformInformation info)
        {
            return info.IsMajorUpgrade;
        }

        /// <summary>
        /// Copies the exceptions into an array; a null result or null list gives an empty array.
        /// </summary>
        private static Exception[] getResultExceptions(UpgradeResult ur)
        {
            var exceptions = new List<Exception>();
            if (ur != null)
            {
                if (ur.Exceptions != null)
                {
                    exceptions.AddRange(ur.Exceptions);
                }
            }

            return exceptions.ToArray();
        }

        private static List<Exception> getResultIgnoredValidationExceptions(UpgradeResult ur)
        {
            var exceptions = new List<Exception>();
            if (ur != null)
            {
                if (ur.IgnoredValidationExceptions != null)
                {
                    exceptions.AddRange(ur.IgnoredValidationExceptions);
                }
            }

            return exceptions;
        }

        /// <summary>
        /// Keeps only the entries of type Error and returns their texts; getResultWarnings and
        /// getResultInfos do the same for Warning and Info.
        /// </summary>
        private static string[] getResultErrors(UpgradeResult ur)
        {
            var errors = new List<string>();
            if (ur != null)
            {
                if (ur.ErrorsWarningsAndInfos != null)
                {
                    errors.AddRange(ur.ErrorsWarningsAndInfos.Where(
                        eaw => eaw.Item1 == UpgradeResult.EntryType.Error)
                        .Select(eaw => eaw.Item2));
                }
            }
            return errors.ToArray();
        }

        private static string[] getResultWarnings(UpgradeResult ur)
        {
            var warnings = new List<string>();
            if (ur != null)
            {
                if (ur.ErrorsWarningsAndInfos != null)
                {
                    warnings.AddRange(ur.ErrorsWarningsAndInfos.Where(
                        eaw => eaw.Item1 == UpgradeResult.EntryType.Warning)
                        .Select(eaw => eaw.Item2));
                }
            }
            return warnings.ToArray();
        }

        private static string[] getResultInfos(UpgradeResult ur)
        {
            var infos = new List<string>();
            if (ur != null)
            {
                if (ur.ErrorsWarningsAndInfos != null)
                {
                    infos.AddRange(ur.ErrorsWarningsAndInfos.Where(
                        eaw => eaw.Item1 == UpgradeResult.EntryType.Info)
                        .Select(eaw => eaw.Item2));
                }
            }
            return infos.ToArray();
        }

        /// <summary>
        /// True only for WantRebuild; a null result gives false, as it does in getResultWantBuild.
        /// </summary>
        private static bool getResultWantRebuild(UpgradeResult ur)
        {
            return ur != null && ur.RebuildSuggestion == UpgradeResult.RebuildType.WantRebuild;
        }

        private static bool getResultWantBuild(UpgradeResult ur)
        {
            return ur != null && ur.RebuildSuggestion == UpgradeResult.RebuildType.WantBuild;
        }


        /// <summary>
        /// Maps the three values one to one; any other value throws ArgumentOutOfRangeException.
        /// </summary>
        private static WebProjectUpgradePerformResult.RebuildType makeRebuildSuggestion(UpgradeResult result)
        {
            switch (result.RebuildSuggestion)
            {
                case UpgradeResult.RebuildType.NoRebuild:
                    return WebProjectUpgradePerformResult.RebuildType.NoRebuild;
                case UpgradeResult.RebuildType.WantBuild:
                    return WebProjectUpgradePerformResult.RebuildType.WantBuild;
                case UpgradeResult.RebuildType.WantRebuild:
                    return WebProjectUpgradePerformResult.RebuildType.WantRebuild;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static List<Exception> makeExceptions(UpgradeResult result)
        {
            var exceptions = new List<Exception>();
            if (result != null)
            {
                if (result.Exceptions != null)
                {
                    exceptions.AddRange(result.Exceptions);
                }
            }

            return exceptions;
        }

        private static List<Exception> makeIgnoredValidationExceptions(UpgradeResult result)
        {
            var exceptions = new List<Exception>();
            if (result != null)
            {
                if (result.IgnoredValidationExceptions != null)
                {
                    exceptions.AddRange(result.IgnoredValidationExceptions);
                }
            }

            return exceptions;
        }

        /// <summary>
        /// Exceptions come first, each as an Error entry with its message and the exception
        /// attached. Message entries follow with converted types and no exception. Example: one
        /// exception plus a Warning and an Info entry yield three items, the exception first.
        /// </summary>
        private static List<ErrorWarningInfo> makeErrorsAndWarnings(UpgradeResult result)
        {
            var errorsWarnings = new List<ErrorWarningInfo>();

            if (result != null)
            {
                if (result.Exceptions != null)
                {
                    errorsWarnings.AddRange(result.Exceptions
                        .Select(exception => new ErrorWarningInfo()
                        {
                            Error = exception,
                            Text = exception.Message,
                            Type = WebProjectUpgradePerformResult.EntryType.Error
                        }));
                }

                if (result.ErrorsWarningsAndInfos != null)
                {
                    errorsWarnings.AddRange(result.ErrorsWarningsAndInfos
                        .Select(error => new ErrorWarningInfo()
                        {
                            Text = error.Item2,
                            Type = convert(error.Item1)
                        }));
                }
            }

            return errorsWarnings;
        }

        /// <summary>
        /// Maps Error, Warning and Info one to one; any other value throws
        /// ArgumentOutOfRangeException naming "type".
        /// </summary>
        private static WebProjectUpgradePerformResult.EntryType convert(UpgradeResult.EntryType type)
        {
            switch (type)
            {
                case UpgradeResult.EntryType.Error:
                    return WebProjectUpgradePerformResult.EntryType.Error;
                case UpgradeResult.EntryType.Warning:
                    return WebProjectUpgradePerformResult.EntryType.Warning;
                case UpgradeResult.EntryType.Info:
                    return WebProjectUpgradePerformResult.EntryType.Info;
            }
            throw new ArgumentOutOfRangeException("type");
        }
    }
}
