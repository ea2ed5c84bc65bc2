/*
 * Packs a project upgrade failure, or a manual project send, into one zip and uploads it with the
 * ZetaUploader client. Send backs up the upgraded project and, when it lives elsewhere, the
 * original source project. It copies the application log files and collects log text, the error
 * trace and the upgrade messages. It hands everything to doSend, which pings the upload service,
 * builds the transfer settings, compresses the items and transfers the archive. The nested using
 * blocks keep the backups and log copies alive until doSend returns.
 */
using System;
using System.IO;
using System.Text;
using EltaTor.Common;
using EltaTor.Common.IO.Compression;
using EltaTor.Logging;
using EltaTor.Tools;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.ZetaUploaderPinger;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBase.App;
using ZetaUploader.ClientLib;
using NorvoFen.Main.Properties;


namespace NorvoFen.Main.Upgrading
{
    public static class ProjectSendingController
    {
        #region Public Members

        public static void Send(string senderEMail, string receiverEMail, string additionalRemarks, bool isFromManualAction, Exception exception, WebProjectUpgradePerformResult upgradePerformResult)
        {
            string sourceBasePath = upgradePerformResult.ProjectBasePath ?? string.Empty;
            string originalSourceProjectBasePath = upgradePerformResult.OriginalSourceProjectBasePath ?? string.Empty;

            // Paths are compared after trailing backslashes are trimmed, so "C:\Proj\" and
            // "C:\Proj" match. A match means the original folder is the same project, and its
            // second backup is skipped.
            bool isEqualPath = sourceBasePath.TrimEnd('\\').EqualsNoCase(originalSourceProjectBasePath.TrimEnd('\\'));

            // A null or empty base path makes createProjectBackup return null, so the deleter is
            // given an array holding one null entry.
            using (var projectBackupDeleter = new ZetaFileDeleter(new string[] { createProjectBackup(upgradePerformResult.ProjectBasePath)?.ResultingFileOrFolderPath }))
            {
                // When the paths match, this deleter gets only a null entry, which the FilePath
                // check below relies on.
                using (var originalProjectBackupDeleter = new ZetaFileDeleter(new string[] { isEqualPath ? null : createProjectBackup(upgradePerformResult.OriginalSourceProjectBasePath)?.ResultingFileOrFolderPath }))
                {
                    using (var logFileCopiesDisposer = new ZetaFileDeleter(getLogFiles()))
                    {
                        // All strings are gathered before compression so the archive reflects the
                        // log state at this moment.
                        string errorMessage = Logger.MakeTraceMessage(exception);
                        string allLogText = LoggingInformation.All;
                        string resultText = getResultText(upgradePerformResult);

                        CompressHeterogeneousInfos fileToCompressInfos = new CompressHeterogeneousInfos();
                        fileToCompressInfos.AddString(allLogText, @"system-environment.txt");
                        // Added without a null check; an entry with no path is dropped later by
                        // the RemoveAll filter in doSend.
                        fileToCompressInfos.AddFile(projectBackupDeleter.FilePath);

                        if (originalProjectBackupDeleter.FilePath != null)
                        {
                            fileToCompressInfos.AddFile(originalProjectBackupDeleter.FilePath);
                        }

                        if (upgradePerformResult.TemporaryProjectOnErrorFolderPath != null)
                        {
                            // Only the top level of the partially converted folder is stored,
                            // under the "_PartiallyConverted" prefix.
                            fileToCompressInfos.AddFolder(upgradePerformResult.TemporaryProjectOnErrorFolderPath, null, DeepMode.Shallow, PathSaveMode.MostRelative, @"_PartiallyConverted");
                        }

                        if (upgradePerformResult.AdditionalFilesToSendDuringProjectReporting != null)
                        {
                            fileToCompressInfos.AddFiles(upgradePerformResult.AdditionalFilesToSendDuringProjectReporting, @"zpupgrader-logs");
                        }

                        string[] logDacFiles = logFileCopiesDisposer.FilePaths;
                        if (logDacFiles != null && logDacFiles.Length > 0)
                        {
                            fileToCompressInfos.AddFiles(logDacFiles, @"logs");
                        }

                        // Text entries are added only when non-empty, so a null exception or an
                        // empty error list leaves out that file.
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            fileToCompressInfos.AddString(errorMessage, @"error-message.txt");
                        }
                        if (!string.IsNullOrEmpty(resultText))
                        {
                            fileToCompressInfos.AddString(resultText, @"upgrade-result.txt");
                        }

                        // The archive and subject are named after the last segment of
                        // ProjectBasePath, falling back to the original source path when it is
                        // null.
                        doSend(fileToCompressInfos, senderEMail, receiverEMail, additionalRemarks, isFromManualAction, ZlpPathHelper.GetFileNameFromFilePath(upgradePerformResult.ProjectBasePath ?? upgradePerformResult.OriginalSourceProjectBasePath));
                    }
                }
            }
        }

        #endregion Public Members

        #region Private Members 


        private static void doSend(CompressHeterogeneousInfos compressInfos, string senderEMail, string receiverEMail, string additionalRemarks, bool isFromManualAction, string projectFolderName)
        {
            Pinger ws = WebServiceManager.Current.ZetaUploaderPingWS;
            // The ping runs before any settings are built or files are compressed.
            ProxyProtect.DoProxyProtect(ws, MainHost.GetIntelligentActiveForm(), () =>
            {
                ws.Ping(new PingInformation());
            });

            bool isValidReceiverEMail = StringHelper.IsValidEMailAddress(receiverEMail);

            ZetaUploaderInformation user;
            {
                var tempVar = new ZetaUploaderInformation();
                tempVar.Proxy = WebServiceManager.Current.WebProxy;
                tempVar.ServerWebServiceUri = new Uri(@"https://transfer.example/WebServices/WindowsClientCommunicationService.asmx");
                tempVar.UserUniqueID = @"<USER-UNIQUE-ID>";
                tempVar.PasswordMode = PasswordMode.Disable;
                // An invalid receiver address switches the upload to password protection and to
                // the fixed fallback receiver list set a few lines below.
                tempVar.IsPasswordProtected = !isValidReceiverEMail;
                tempVar.Password = @"<PASSWORD>";
                // The subject wording depends on isFromManualAction and includes the short build
                // version and the project folder name.
                tempVar.EMailSubject = string.Format(isFromManualAction ? "NorvoFen {0} - Projekt '{1}' manuell gesendet" : "NorvoFen {0} - Projekt '{1}' mit Update-Fehler", ProducerAssemblyInformation.ApplicationBuildVersionShort, projectFolderName);
                tempVar.SuggestedFileName = string.Format(@"norvofen-project - {0}.zip", projectFolderName.MakeValidFolderName());
                tempVar.EMailReceiverAddresses = isValidReceiverEMail ? new string[] { receiverEMail } : new string[] { @"project-reports@reports.example", @"passwordMode-DoNotSend@configuration.transfer.example" };
                // Both custom values carry the trimmed sender address.
                tempVar.CustomValues = new CustomValue[] { new CustomValue() { Key = @"__senderEMail", Value = senderEMail.Trim() }, new CustomValue() { Key = @"__replyToEMail", Value = senderEMail.Trim() } };
                // The sender line plus a blank line comes first; any user remarks are appended
                // after it.
                tempVar.AdditionalRemarks = string.Format(Resources.Str_UIHelper_EmailAddressMailto, senderEMail) + Environment.NewLine + Environment.NewLine;
                tempVar.AlternativeEMailSenderFromAddress = senderEMail.Trim();
                tempVar.AlternativeEMailSenderReplyToAddress = senderEMail.Trim();
                tempVar.ReceiverLanguageCode = @"de";
                user = tempVar;
            }
            // A trailing period is trimmed from the remarks before formatting, so "Please check."
            // is inserted as "Please check".
            if (additionalRemarks.Length > 0)
            {
                user.AdditionalRemarks += string.Format(Resources.Str_UIHelper_AdditionalRemarks, additionalRemarks.TrimEnd('.'));
            }

            using (var fileCreator = new ZetaTemporaryFileCreator(@".zip"))
            {
                // Entries that are null, or have neither a file path nor a relative path, are
                // removed before compressing. This covers backups that returned null.
                compressInfos.RemoveAll(ci => ci == null || (string.IsNullOrEmpty(ci.FilePath) && string.IsNullOrEmpty(ci.RelativeFilePath)));
                CompressionHelper.CompressHeterogeneousToFile(compressInfos, fileCreator.FilePath);

                // The zip lives only within this using block, so the transfer must complete before
                // the temporary file creator is disposed.
                user.ClientFilePath = fileCreator.FilePath;
                ZetaUploaderClient client = new ZetaUploaderClient();
                client.TransferFile(user);
            }
        }

        /// <summary>
        /// Each error or warning becomes "[Type] Text" followed by a blank line. The final Trim
        /// strips the trailing newlines. An empty list yields "", which Send treats as no result
        /// text.
        /// </summary>
        private static string getResultText(WebProjectUpgradePerformResult upgradePerformResult)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ErrorWarningInfo errorWarningInfo in upgradePerformResult.ErrorsAndWarnings)
            {
                sb.AppendLine($"[{errorWarningInfo.Type}] {errorWarningInfo.Text}");
                sb.AppendLine();
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Returns null for an empty path. Otherwise it opens the project read-only and writes a
        /// zip backup into the temp directory. The backup covers the whole project root tree,
        /// layout, media and templates. It does not publish or download online data.
        /// </summary>
        private static CoreBackupResult createProjectBackup(string projectBasePath)
        {
            if (string.IsNullOrEmpty(projectBasePath))
            {
                return null;
            }

            WebProject project = MainHost.Instance.SimpleLoadWebProject(projectBasePath, ReadOnlyMode.ReadOnly);

            CoreBackupInformation bi = new CoreBackupInformation()
            {
                BackupDestinationFolderPath = new ZlpDirectoryInfo(ZlpPathHelper.GetTempDirectoryPath()),
                CopyWholeProjectRootTree = true,
                IncludeCurrentLayout = true,
                IncludeMedia = true,
                IncludeTemplates = true,
                WantPublishToWebServer = false,
                DownloadOnlineData = false,
                KeepDestination = true,
            };

            // The writer gets the same project instance that was loaded above.
            CoreBackupController controller = new CoreBackupController(project, MainHost.Instance, MainHost.Instance, MainHost.Instance, MainHost.Instance.LayoutAndVariantLocator, new ZipFileBackupTargetWriter(MainHost.Instance, project, null));

            return controller.CreateBackup(bi);
        }

        /// <summary>
        /// Copies every log file into the temp folder and returns the copy paths for zipping
        /// instead of the originals. It returns an empty array when the log manager reports no
        /// files or null.
        /// </summary>
        private static string[] getLogFiles()
        {
            ZlpFileInfo[] logFiles = App.LogFileManager.GetLogFilesPaths(null);
            if (logFiles == null || logFiles.Length == 0)
            {
                return new string[0];
            }

            StringCollection resultSc = new StringCollection();

            int idx = 1;
            foreach (ZlpFileInfo logFile in logFiles)
            {
                // The two-digit index keeps the original order when names are sorted, for example
                // "01-<guid>.log" and "02-<guid>.log". The GUID keeps names from colliding with
                // earlier runs.
                string destFilePath = ZlpPathHelper.Combine(Path.GetTempPath(), $"{idx:00}-{Guid.NewGuid()}.log");
                // Overwrite is set to true, although the GUID already makes each destination name
                // new.
                ZlpIOHelper.CopyFile(logFile.FullName, destFilePath, true);

                resultSc.Add(destFilePath);
                idx++;
            }

            return resultSc.ToArray();
        }

        #endregion Private Members
    }
}
