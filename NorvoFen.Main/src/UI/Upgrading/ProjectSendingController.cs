/*
 * Packs a project backup, copies of the log files, system environment text, an exception trace and
 * upgrade messages into one zip archive and uploads it with an upload service client. Send creates
 * the backup and the log copies, collects all parts in a CompressHeterogeneousInfos and passes
 * them to doSend. doSend pings the service, fills in the upload settings, compresses to a
 * temporary file and transfers it. The backup and log copies are held by deleter objects that are
 * disposed when Send leaves, after the upload or on failure.
 */
using System;
using System.Windows.Forms;
using ZetaLongPaths;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Common.IO.Compression;
using Zeta.EnterpriseLibrary.Logging;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Tools;
using NorvoFen.Main.ZetaUploaderPinger;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using Zeta.EnterpriseLibrary.Common.Collections;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Upgrading;
using ZetaUploader.ClientLib;

namespace NorvoFen.Main.UI.Upgrading
{
    public class ProjectSendingController
    {
        readonly IRuntimeBusinessLogicHost _host;

        public ProjectSendingController(IRuntimeBusinessLogicHost host)
        {
            _host = host;
        }

        /// <summary>
        /// email and additionalRemarks must not be null, since doSend trims and measures them;
        /// empty exception text and empty result text are left out of the archive.
        /// </summary>
        public void Send(string email, string additionalRemarks, Exception exception, UpgradeResult upgradeResult)
        {
            using(ZetaFileDeleter projectBackupDeleter = new ZetaFileDeleter(createProjectBackup(upgradeResult.ProjectBasePath)))
            {
                using(ZetaFileDeleter logFilesDeleter = new ZetaFileDeleter(getLogFiles()))
                {
                    string exceptionMesage = Logger.MakeTraceMessage(exception);
                    string systemEnvironment = LoggingInformation.All;
                    string resultText = getResultText(upgradeResult);

                    CompressHeterogeneousInfos compressInfos = new CompressHeterogeneousInfos();

                    compressInfos.AddString(systemEnvironment, @"system-environment.txt");
                    // The backup file goes to the archive root; log copies go under a logs folder,
                    // and only when there are any.
                    compressInfos.AddFile(projectBackupDeleter.FilePath);
                    if (logFilesDeleter.FilePaths != null && logFilesDeleter.FilePaths.Length > 0)
                        compressInfos.AddFiles(logFilesDeleter.FilePaths, @"logs");
                    if (!String.IsNullOrEmpty(exceptionMesage))
                        compressInfos.AddString(exceptionMesage, @"error-message.txt");
                    if (!String.IsNullOrEmpty(resultText))
                        compressInfos.AddString(resultText, @"upgrade-result.txt");

                    // The last segment of the base path names the project in the subject and the
                    // file name, so C:\Projects\Shop gives Shop.
                    doSend(compressInfos, email, additionalRemarks, ZlpPathHelper.GetFileNameFromFilePath(upgradeResult.ProjectBasePath));
                }
            }
        }

        private static void doSend(CompressHeterogeneousInfos compressInfos, string email, string additionalRemarks, string projectFolderName)
        {
            // ping first
            Pinger pinger = WebServiceManager.Current.ZetaUploaderPingWS;
            // The ping goes through ProxyProtect, with the active form as owner, before the
            // archive is compressed, so a failing ping stops the send before any zip is written.
            ProxyProtect.DoProxyProtect(pinger, MainHost.IntelligentActiveForm, () => pinger.Ping(new PingInformation()));

            // The upload settings use the web service manager's proxy; the subject combines the
            // application build version with the project folder name, and the suggested file name
            // uses that folder name made valid as a folder name.
            ZetaUploaderInformation ui = new ZetaUploaderInformation();
            ui.Proxy = WebServiceManager.Current.WebProxy;
            ui.ServerWebServiceUri = new Uri(@"https://www.transfer-service.example/WebServices/WindowsClientCommunicationService.asmx");
            ui.UserUniqueID = @"YOUR_UPLOAD_SERVICE_USER_ID";
            ui.PasswordMode = PasswordMode.UseBuiltIn;
            ui.IsPasswordProtected = true;
            ui.Password = @"YOUR_UPLOAD_PASSWORD";
            ui.EMailSubject = String.Format(@"[NorvoFen {0}] Project '{1}' was sent ({2})",
                                            ((RuntimeBaseHost)MainHost.Current).ApplicationBuildVersion,
                                            projectFolderName, "A30E3DF6-D256-4375-A078-86D6F04CD601");
            ui.SuggestedFileName = String.Format(@"NorvoFenProject - {0}.zip", ProducerStringHelper.MakeValidFolderName(projectFolderName));
            ui.EMailReceiverAddresses = new[] {@"developer@mail.example", @"errors@mail.example", @"passwordMode-DoNotSend@configuration.transfer-service.example"};
            // The sender address is passed trimmed as a custom value. The remarks start with the
            // formatted address and a blank line, and user remarks are appended only when
            // non-empty, with trailing periods removed, so "See log." becomes "See log".
            ui.CustomValues = new[] { new CustomValue { Key = @"__senderEMail", Value = email.Trim() } };

            ui.AdditionalRemarks = String.Format(Resources.Str_UIHelper_EmailAddressMailto, email) + Environment.NewLine + Environment.NewLine;
            if (additionalRemarks.Length > 0)
                ui.AdditionalRemarks += String.Format(Resources.Str_UIHelper_AdditionalRemarks, additionalRemarks.TrimEnd('.'));


            using (ZetaTemporaryFileCreator tmpFile = new ZetaTemporaryFileCreator(@".zip"))
            {
                CompressionHelper.CompressHeterogeneousToFile(compressInfos, tmpFile.FilePath);
                ui.ClientFilePath = tmpFile.FilePath;

                ZetaUploaderClient uploaderClient = new ZetaUploaderClient();
                uploaderClient.TransferFile(ui);
            }
        }

        /// <summary>
        /// Each entry becomes "[type] text" followed by a blank line; the final Trim drops the
        /// trailing blank line, and a result with no entries gives an empty string, which Send then
        /// leaves out.
        /// </summary>
        private static string getResultText(UpgradeResult upgradeResult)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Pair<UpgradeResult.EntryType, String> p in upgradeResult.ErrorsAndWarnings)
            {
                sb.AppendLine(String.Format(@"[{0}] {1}", p.First, p.Second));
                sb.AppendLine();
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Loads the project in a separate instance and backs it up as a zip into the temp
        /// directory, with the whole root tree, layout, media and templates but without publishing
        /// or downloading online data; returns the path CreateBackup reports.
        /// </summary>
        private string createProjectBackup(string projectBasePath)
        {
            WebProject webProject = _host.ManufactureNewWebProject(false);
            webProject.Events.CheckOpen.Add((sender, e) => e.Success = true);
            webProject.Load(new FileOrDirectoryInfo(projectBasePath));

            CoreBackupInformation backupInfo = new CoreBackupInformation
                {
                    BackupDestinationFolderPath = new ZlpDirectoryInfo(ZlpPathHelper.GetTempDirectoryPath()),
                    CopyWholeProjectRootTree = true,
                    IncludeCurrentLayout = true,
                    IncludeMedia = true,
                    IncludeTemplates = true,
                    WantPublishToWebServer = false,
                    DownloadOnlineData = false,
                };

            CoreBackupController backupController = new CoreBackupController(webProject, null, _host,
                new ZipFileBackupTargetWriter(webProject, _host, null));

            return backupController.CreateBackup(backupInfo);
        }

        /// <summary>
        /// Copies every log file into the temp folder under a numbered unique name and returns the
        /// copies, or an empty array when there are none; numbers are padded to two digits, so the
        /// third file becomes 03-&lt;guid&gt;.log.
        /// </summary>
        private static string[] getLogFiles()
        {
            ZlpFileInfo[] filePaths = LogFileManager.GetLogFilesPaths();

            if (filePaths == null || filePaths.Length <= 0)
                return new string[0];

            StringCollection collection = new StringCollection();

            int fileNumber = 1;
            foreach (ZlpFileInfo filePath in filePaths)
            {
                string destFilePath = PathHelper.Combine(System.IO.Path.GetTempPath(), String.Format(@"{0:00}", fileNumber) + @"-" + Guid.NewGuid() + @".log");
                ZlpIOHelper.CopyFile(filePath.FullName, destFilePath, true);
                collection.Add(destFilePath);
                ++fileNumber;
            }

            return collection.ToArray();
        }
    }
}
