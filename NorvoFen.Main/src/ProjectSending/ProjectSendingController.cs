/*
 * Packages a web project for upload after an upgrade error or a manual request. Send backs up the
 * upgraded project and, when it lives elsewhere, the original source project into temporary zip
 * files. It gathers these with logs, partial-conversion output, extra files and text reports into
 * one list. doSend then compresses the list into a single temporary zip and uploads it through the
 * ZetaUploader SOAP client while reporting progress. Every temporary file sits in a using block,
 * so it is deleted once the upload returns or throws.
 */
using System;
using System.ServiceModel;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using ZetaUploader.ClientLib;
using ZetaUploader.ClientLib.Implementations;
using EltaTor.Common.IO;
using EltaTor.Common.IO.Compression;
using System.Text;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using EltaTor.Common;
using EltaTor.Tools.Text;
using ZetaLongPaths;

namespace NorvoFen.Main.ProjectSending
{
    public static class ProjectSendingController
    {
        public static void Send(ProjectSendInformation info)
        {
            // Null paths become empty strings so the comparison below cannot fail. Two empty paths
            // count as equal, so no second backup is attempted.
            var originalBasePath = info.UpgradePerformResult.ProjectBasePath ?? string.Empty;
            var sourceBasePath = info.UpgradePerformResult.OriginalSourceProjectBasePath ?? string.Empty;
            // Trailing backslashes are ignored and case does not matter, so "C:\Proj\" and
            // "c:\proj" are the same folder and get only one backup.
            var isBasePathsEqual = originalBasePath.TrimEnd('\\').EqualsNoCase(sourceBasePath.TrimEnd('\\'));

            var isValidReceiverEMail = info.ReceiverEMail.IsValidEMailAddress();

            info.GuiNotifyLog?.EnableCancelButton?.Invoke(true);

            // createProjectBackup returns null for an empty path, so the deleter may hold a null
            // path. Such entries are added anyway and later dropped by the RemoveAll in doSend.
            using (var originalBasePathZipFileDeleter = new ZetaFileDeleter(createProjectBackup(info.UpgradePerformResult.ProjectBasePath, info.GuiNotifyLog.GetCancelable(), info.IncludeAssets)?.ResultingFileOrFolderPath))
            using (var sourceBasePathZipFileDeleter = new ZetaFileDeleter(isBasePathsEqual ? null : createProjectBackup(info.UpgradePerformResult.OriginalSourceProjectBasePath, info.GuiNotifyLog.GetCancelable(), info.IncludeAssets)?.ResultingFileOrFolderPath))
            using (var logCollector = new TempLogFileCollector())
            {
                // Local log files and the exception are collected only when no valid receiver
                // address was given. A send to a user-supplied address starts from an empty list
                // and carries no logs.
                var compressInfos = isValidReceiverEMail
                    ? new CompressHeterogeneousInfos()
                    : logCollector.Collect(info.Exception);
                compressInfos.AddFile(originalBasePathZipFileDeleter.FilePath);
                if (sourceBasePathZipFileDeleter.FilePath != null)
                    compressInfos.AddFile(sourceBasePathZipFileDeleter.FilePath);

                if (info.UpgradePerformResult.TemporaryProjectOnErrorFolderPath != null)
                {
                    // The partially converted output is stored under the "_PartiallyConverted"
                    // folder inside the archive, apart from the backup zips.
                    compressInfos.AddFolder(info.UpgradePerformResult.TemporaryProjectOnErrorFolderPath,
                        remoteBasePath: "_PartiallyConverted");
                }

                if (info.UpgradePerformResult.AdditionalFilesToSendDuringProjectReporting != null)
                {
                    compressInfos.AddFiles(info.UpgradePerformResult.AdditionalFilesToSendDuringProjectReporting,
                        "zpupgrader-logs");
                }

                // getResultText returns an empty string when there are no errors or warnings, so
                // no empty report file is added.
                var resultText = getResultText(info.UpgradePerformResult);
                if (!string.IsNullOrEmpty(resultText))
                {
                    compressInfos.AddString(resultText, "upgrade-result.txt");
                }

                var endUserInfos = info.UpgradePerformResult.EndUserInfos;
                if (!string.IsNullOrEmpty(endUserInfos))
                {
                    compressInfos.AddString(endUserInfos, "enduser-infos.txt");
                }

                // The archive name and mail subject use the upgraded project's folder name and
                // fall back to the original source path when that is null.
                doSend(compressInfos, info.SenderEMail, info.ReceiverEMail,
                    info.AdditionalRemarks, info.IsFromManualAction,
                    ZlpPathHelper.GetFileNameFromFilePath(info.UpgradePerformResult.ProjectBasePath ?? info.UpgradePerformResult.OriginalSourceProjectBasePath),
                    info.GuiNotifyLog);
            }
        }

        private static void doSend(CompressHeterogeneousInfos compressInfos, string senderEMail,
            string receiverEMail, string additionalRemarks, bool isFromManualAction,
            string projectFolderName,
            ProjectSendingGuiNotifyInteractions guiNotifyLog)
        {
            NorvoFen.Main.ZetaUploaderPinger.Pinger zetaUploaderPingWS = WebServiceManager.Current.ZetaUploaderPingWS;
            // The ping service is called through the proxy wrapper before any upload setup, with
            // the active form as the owner of any dialogs.
            ProxyProtect.DoProxyProtect(zetaUploaderPingWS, MainHost.GetIntelligentActiveForm(), () => zetaUploaderPingWS.Ping(new NorvoFen.Main.ZetaUploaderPinger.PingInformation()));
            var isValidReceiverEMail = receiverEMail.IsValidEMailAddress();
            var zetaUploaderInformation = new ZetaUploaderInformation
            {
                Proxy = WebServiceManager.Current.WebProxy,
                ServerWebServiceUri = WebServiceManager.ZulServiceUrl,
                UserUniqueID = "YOUR-UPLOADER-USER-ID",
                PasswordMode = PasswordMode.JustUnlockingZul,
                IsPasswordProtected = !isValidReceiverEMail,
                Password = WebServiceManager.ZulPassword,
                EMailSubject = string.Format(isFromManualAction ? "NorvoFen {0} — Projekt „{1}“ manuell gesendet" : "NorvoFen {0} — Projekt „{1}“ mit Update-Fehler", ProducerAssemblyInformation.ApplicationBuildVersionShort, projectFolderName),
                SuggestedFileName = "norvofen-project — " + NorvoFen.RuntimeBase.Sys.ProducerStringHelper.MakeValidFolderName(projectFolderName, null) + ".zip",
                EMailReceiverAddresses = isValidReceiverEMail ? new[] { receiverEMail } : new[] { "project-reports@vendor.example" },
                CustomValues = new[]
                    {
                        new CustomValue {Key = "__senderEMail", Value = senderEMail.Trim()},
                        new CustomValue {Key = "__replyToEMail", Value = senderEMail.Trim()},
                    },
                AdditionalRemarks = string.Format(Resources.Str_UIHelper_EmailAddressMailto, senderEMail) + Environment.NewLine + Environment.NewLine,
                AlternativeEMailSenderFromAddress = senderEMail.Trim(),
                AlternativeEMailSenderReplyToAddress = senderEMail.Trim(),
                ReceiverLanguageCode = "de"
            };

            // User remarks are appended after the mailto line with trailing periods removed, so
            // the resource text can supply its own punctuation.
            if (additionalRemarks.Length > 0)
            {
                zetaUploaderInformation.AdditionalRemarks += string.Format(Resources.Str_UIHelper_AdditionalRemarks, additionalRemarks.TrimEnd('.'));
            }

            using (var zetaTemporaryFileCreator = new ZetaTemporaryFileCreator(".zip"))
            {
                // Entries with neither a file path nor a relative path are dropped, such as the
                // null backup path from a skipped or failed backup. Compression would otherwise
                // receive empty sources.
                compressInfos.RemoveAll(ci => ci == null || (string.IsNullOrEmpty(ci.FilePath) && string.IsNullOrEmpty(ci.RelativeFilePath)));
                guiNotifyLog?.EnableCancelButton?.Invoke(true);
                // Compression uses the same cancelable as the backups, so a cancel can also stop
                // this step.
                CompressionHelper.CompressHeterogeneousToFile(compressInfos, guiNotifyLog.GetCancelable(), zetaTemporaryFileCreator.FilePath);
                zetaUploaderInformation.ClientFilePath = zetaTemporaryFileCreator.FilePath;

                // Integer division rounds down and the result is never below 1. A 500 KB archive
                // reports 1 MB and a 5.9 MB archive reports 5 MB.
                var sizeMB = Math.Max(1, ZlpIOHelper.GetFileLength(zetaTemporaryFileCreator.FilePath) / 1024L / 1024L);

                guiNotifyLog?.GuiNotifyLog?.Invoke(string.Format("Sende {0} MB…", sizeMB));
                // The start time is captured before the client is created so that the progress
                // handler can work out the transfer rate and the remaining time.
                var start = DateTime.Now;

                var zetaUploaderClient = new ZetaUploaderSoapClient();
                zetaUploaderClient.TransferFileProgressChanged += (_, args) =>
                {
                    // The cancel check runs on every progress event, which is the only point
                    // during the transfer where cancellation is checked.
                    guiNotifyLog?.CheckCancel?.Invoke();
                    // The byte total comes from the rounded sizeMB, so the rate and remaining-time
                    // figures are approximate.
                    var prg = SendingProgressStatisticsHelper.CalculateProgressStatistics(start, args.ProgressPercentage, sizeMB * 1024L * 1024L);
                    // When the statistics are empty, for example early in the transfer, only the
                    // percentage and size are shown.
                    guiNotifyLog?.GuiNotifyLog?.Invoke(prg.IsEmpty()
                        ? string.Format("{0}% — Sende {1} MB…", args.ProgressPercentage, sizeMB)
                        : string.Format("{0}% — Sende {1} MB ({2:0.00} MB/s, {3} verbleibend)…", args.ProgressPercentage, sizeMB, prg.MBPerSecond, prg.RemainingFormatted()));
                };
                zetaUploaderClient.TransferFile(zetaUploaderInformation);
            }
        }

        private static string getResultText(WebProjectUpgradePerformResult upgradePerformResult)
        {
            var resultText = new StringBuilder();
            // Each entry becomes a "[Type] Text" line followed by a blank line. The final Trim
            // strips the trailing blank lines and leaves nothing for an empty list.
            foreach (var aw in upgradePerformResult.ErrorsAndWarnings)
            {
                resultText.AppendLine(string.Format("[{0}] {1}", aw.Type, aw.Text));
                resultText.AppendLine();
            }

            return resultText.ToString().Trim();
        }

        private static CoreBackupResult createProjectBackup(string projectBasePath, Cancelable progress,
            bool includeAssets)
        {
            // A missing path means there is nothing to back up. Callers receive null and pass a
            // null file path on to ZetaFileDeleter.
            if (string.IsNullOrEmpty(projectBasePath))
                return null;

            var webProject = MainHost.Instance.SimpleLoadWebProject(projectBasePath);

            // The backup goes to the system temp directory and copies the whole project tree,
            // layouts and templates. Media is included only when assets are requested, and nothing
            // is published or downloaded online.
            var coreBackupInformation = new CoreBackupInformation
            {
                BackupDestinationFolderPath = new ZlpDirectoryInfo(ZlpPathHelper.GetTempDirectoryPath()),
                CopyWholeProjectRootTree = true,
                IncludeCurrentLayout = true,
                IncludeMedia = includeAssets, 
                IncludeTemplates = true,
                WantBackupUserLayoutsAndWidgets = true,
                WantPublishToWebServer = false,
                DownloadOnlineData = false,
                KeepDestination = true,
                Progress = progress
            };

            // MainHost.Instance supplies several of the controller's dependencies, and the zip
            // writer makes the result a single archive file whose path Send reads from
            // ResultingFileOrFolderPath.
            var createBackup = new CoreBackupController(webProject, MainHost.Instance, MainHost.Instance,
                MainHost.Instance, MainHost.Instance.LayoutAndVariantLocator,
                new ZipFileBackupTargetWriter(MainHost.Instance, webProject));

            return createBackup.CreateBackup(coreBackupInformation);
        }
    }
}
