/*
 * Runs a configured external program once per file or folder to send or remove it, so an outside
 * tool such as an rsync program does the actual transfer. Each operation clones the configured
 * command and fills path placeholders into its program path, arguments and start folder. It then
 * starts the program through DoExecuteProcess, logs every output line, and checks the exit code
 * against the command's success range, throwing a PublishingException when the code falls outside
 * it. Configure must be called before DoOpen, which impersonates the configured account when
 * asked. DoClose and DoDispose undo that impersonation, and the started programs get the same
 * credentials.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using ZetaLongPaths;
using SyvaZa.Runtime.Helper;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Properties;
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.ExternalProtocol
{
    public class ExternalEngine : BasePublishingEngine
    {
        #region Fields - Private

        /// <summary>
        /// Holds the impersonation begun in DoOpen until DoClose or DoDispose undoes it; every call
        /// on it is made inside lock(_imp), so impersonating and undoing never overlap on this
        /// engine.
        /// </summary>
        private readonly Impersonator _imp = new Impersonator();

        #endregion

        #region Constructors - Public

        /// <summary>
        /// The sink may be null: DoExecuteProcess forwards output lines to it only when it is set.
        /// </summary>
        public ExternalEngine(IPublishingEventSink eventSink)
        {
            Sink = eventSink;
        }

        #endregion

        #region Properties - Protected

        /// <summary>
        /// Typed view of the base configuration. The getter casts, so it throws
        /// InvalidCastException if the base holds another configuration type, and it returns null
        /// before Configure has been called.
        /// </summary>
        protected ExternalConfiguration Configuration
        {
            get
            {
                return (ExternalConfiguration)base.Configuration;
            }
            set
            {
                base.Configuration = value;
            }
        }

        #endregion

        #region Methods - Public

        public void Configure(ExternalConfiguration configuration)
        {
            Configuration = configuration;
        }

        /// <summary>
        /// Entry point for generic callers; a configuration that is not an ExternalConfiguration
        /// throws InvalidCastException here.
        /// </summary>
        public override void Configure(BasePublishingConfiguration configuration)
        {
            Configure((ExternalConfiguration)configuration);
        }

        /// <summary>
        /// Always returns null, so callers get no underlying client object from this engine.
        /// </summary>
        protected override object DoGetImplementation()
        {
            return null;
        }

        #endregion

        #region Methods - Protected

        /// <summary>
        /// Only starts impersonation; nothing is connected here, because each later operation
        /// starts its own process. Configuration is read without a null check, so Configure must
        /// already have been called.
        /// </summary>
        private OpenResult DoOpen(OpenInformation information, AsyncOperation asyncOperation)
        {
            OpenResult result = new OpenResult();

            if (Configuration.UseImpersonation)
            {
                lock (_imp)
                {
                    _imp.Impersonate(Configuration.UserName, Configuration.DomainName,
                                     Configuration.Password);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs SendFileCommand once per file, in list order. It stops at the first failing file by
        /// throwing, so later files are not sent. It returns early with the current result when
        /// cancellation is noticed, and an empty file list returns a fresh result at once.
        /// </summary>
        private SendFileResult DoSendFile(SendFileInformation information, AsyncOperation asyncOperation)
        {
            SendFileResult result = new SendFileResult();
            foreach (SingleSendFileInformation file in information.Files)
            {
                if (DoSendFileCheckCancel(asyncOperation, result))
                {
                    return result;
                }

                // The remote file keeps the local file name. For example, local
                // C:\site\img\logo.png with remote folder /img gives a destination ending in
                // logo.png, and the destination folder and name are split back out of it below.
                string destinationFilePath = ZlpPathHelper.Combine(file.RemoteFolderPath,
                                                                   ZlpPathHelper.
                                                                       GetFileNameFromFilePath(file.LocalFilePath));

                // These values fill the placeholders: for C:\site\img\logo.png, sourceFolderPath
                // is C:\site\img and sourceFileName is logo.png.
                string sourceFilePath = file.LocalFilePath;
                string sourceFolderPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(file.LocalFilePath);
                string sourceFileName = ZlpPathHelper.GetFileNameFromFilePath(file.LocalFilePath);
                string destinationFolderPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(destinationFilePath);
                string destinationFileName = ZlpPathHelper.GetFileNameFromFilePath(destinationFilePath);
                // ReplacePlaceholders writes into the object it is given, so it receives the
                // result of Clone instead of the configured command, whose placeholders are needed
                // again for the next file.
                ExternalProcessStartConfiguration cmd =
                    ReplacePlaceholders((ExternalProcessStartConfiguration)Configuration.SendFileCommand.Clone(),
                                        sourceFilePath,
                                        sourceFolderPath,
                                        sourceFileName,
                                        information.LocalRootFolderPath,
                                        destinationFilePath,
                                        destinationFolderPath,
                                        destinationFileName);

                int exitCode;
                DateTime exitTime;
                string recordedOutput;
                // Returns only after the program has exited or cancellation was noticed; the out
                // parameters are assigned in both cases, and the returned object is result itself.
                result = (SendFileResult)DoExecuteProcess(asyncOperation, result, cmd, out exitCode, out exitTime, out recordedOutput);

                // Must be checked first: after a cancel the out parameters hold no result of the
                // program.
                if (result.WasCancelled)
                {
                    return result;
                }

                // Accepts exit codes from Start through End inclusive: with a success range of
                // 0 to 0, code 0 passes and 1 fails.
                if (exitCode < cmd.SuccessResult.Start ||
                    exitCode > cmd.SuccessResult.End)
                {
                    // The message carries the program's combined output, so the caller sees the
                    // tool's own error text. The same details are also stored in Data under fixed
                    // keys for handlers that read them separately.
                    PublishingException exception =
                        new PublishingException(string.Format("Error sending file \"{0}\". Exit code: \"{1}\".{2}{3}",
                                                              sourceFilePath,
                                                              exitCode,
                                                              Environment.NewLine,
                                                              recordedOutput));

                    exception.Data["File"] = file.LocalFilePath;
                    exception.Data["Exit code"] = exitCode;
                    exception.Data["Exit time"] = exitTime;
                    exception.Data["Recorded output"] = recordedOutput;

                    throw exception;
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same flow as DoSendFile, with one run of SendFolderCommand per folder. The
        /// file placeholders get String.Empty, so {SourceFilePath}, {SourceFileName},
        /// {DestinationFilePath} and {DestinationFileName} vanish from the command.
        /// </summary>
        private SendFolderResult DoSendFolder(SendFolderInformation information,
                                                         AsyncOperation asyncOperation)
        {
            SendFolderResult result = new SendFolderResult();
            foreach (SingleSendFolderInformation folder in information.Folders)
            {
                if (DoSendFileCheckCancel(asyncOperation, result))
                {
                    return result;
                }

                string sourceFolderPath = folder.LocalFolderPath;
                string destinationFolderPath = folder.RemoteFolderPath;

                ExternalProcessStartConfiguration cmd =
                    ReplacePlaceholders((ExternalProcessStartConfiguration)Configuration.SendFolderCommand.Clone(),
                                        String.Empty,
                                        sourceFolderPath,
                                        String.Empty,
                                        information.LocalRootFolderPath,
                                        String.Empty,
                                        destinationFolderPath,
                                        String.Empty);

                int exitCode;
                DateTime exitTime;
                string recordedOutput;
                result = (SendFolderResult)DoExecuteProcess(asyncOperation, result, cmd, out exitCode, out exitTime,
                                                            out recordedOutput);

                if (result.WasCancelled)
                {
                    return result;
                }

                // Accepts exit codes from Start through End inclusive: a range of 0 to 1 passes 0
                // and 1 and fails 2.
                if (exitCode < cmd.SuccessResult.Start ||
                    exitCode > cmd.SuccessResult.End)
                {
                    PublishingException exception =
                        new PublishingException(string.Format("Error sending folder \"{0}\". Exit code: \"{1}\".{2}{3}",
                                                              sourceFolderPath,
                                                              exitCode,
                                                              Environment.NewLine,
                                                              recordedOutput));

                    exception.Data["Folder"] = sourceFolderPath;
                    exception.Data["Exit code"] = exitCode;
                    exception.Data["Exit time"] = exitTime;
                    exception.Data["Recorded output"] = recordedOutput;

                    throw exception;
                }
            }

            return result;
        }

        /// <summary>
        /// Runs RemoveFileCommand once per remote path. The source placeholders get null, which
        /// String.Replace treats as empty. The remote path fills the destination placeholders, so
        /// the command names the remote file through {DestinationFilePath}, {DestinationFolderName}
        /// and {DestinationFileName}.
        /// </summary>
        private RemoveFileResult DoRemoveFile(RemoveFileInformation information,
                                                         AsyncOperation asyncOperation)
        {
            RemoveFileResult result = new RemoveFileResult();
            foreach (string remoteFilePath in information.RemoteFilePaths)
            {
                if (DoRemoveFileCheckCancel(asyncOperation, result))
                {
                    return result;
                }

                string sourceFilePath = remoteFilePath;
                string sourceFolderPath = ZlpPathHelper.GetDirectoryPathNameFromFilePath(sourceFilePath);
                string sourceFileName = ZlpPathHelper.GetFileNameFromFilePath(sourceFilePath);
                ExternalProcessStartConfiguration cmd =
                    ReplacePlaceholders((ExternalProcessStartConfiguration)Configuration.RemoveFileCommand.Clone(),
                                        null,
                                        null,
                                        null,
                                        information.LocalRootFolderPath,
                                        sourceFilePath,
                                        sourceFolderPath,
                                        sourceFileName);

                int exitCode;
                DateTime exitTime;
                string recordedOutput;
                result = (RemoveFileResult)DoExecuteProcess(asyncOperation, result, cmd, out exitCode, out exitTime,
                                                            out recordedOutput);

                if (result.WasCancelled)
                {
                    return result;
                }

                // A code passes only when Start <= code <= End: a range of 0 to 1 accepts 0 and 1,
                // and a range of 0 to 0 accepts only 0.
                if (exitCode < cmd.SuccessResult.Start ||
                    exitCode > cmd.SuccessResult.End)
                {
                    // The message holds only the path; the program output reaches handlers through
                    // Data["Recorded output"].
                    PublishingException exception =
                        new PublishingException(string.Format(Resources.SR_ExternalEngine_DoRemoveFile_Error_removing,
                                                              remoteFilePath));

                    exception.Data["Remote file path"] = remoteFilePath;
                    exception.Data["Exit code"] = exitCode;
                    exception.Data["Exit time"] = exitTime;
                    exception.Data["Recorded output"] = recordedOutput;

                    throw exception;
                }
            }

            return result;
        }

        /// <summary>
        /// Runs RemoveFolderCommand once per remote folder. Only {DestinationFolderName} and the
        /// $(WebOutputBaseFolder...) tokens get values; every other path placeholder is removed,
        /// because null is passed for it.
        /// </summary>
        private RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information,
                                                             AsyncOperation asyncOperation)
        {
            RemoveFolderResult result = new RemoveFolderResult();
            foreach (string remoteFolderPath in information.RemoteFolderPaths)
            {
                if (DoRemoveFolderCheckCancel(asyncOperation, result))
                {
                    return result;
                }

                string sourceFolderPath = remoteFolderPath;
                ExternalProcessStartConfiguration cmd =
                    ReplacePlaceholders((ExternalProcessStartConfiguration)Configuration.RemoveFolderCommand.Clone(),
                                        null,
                                        null,
                                        null,
                                        information.LocalRootFolderPath,
                                        null,
                                        sourceFolderPath,
                                        null);

                int exitCode;
                DateTime exitTime;
                string recordedOutput;
                result = (RemoveFolderResult)DoExecuteProcess(asyncOperation, result, cmd, out exitCode, out exitTime,
                                                              out recordedOutput);

                if (result.WasCancelled)
                {
                    return result;
                }

                // Uses the same inclusive check as DoRemoveFile: exit codes from Start through End
                // succeed.
                if (exitCode < cmd.SuccessResult.Start ||
                    exitCode > cmd.SuccessResult.End)
                {
                    PublishingException exception =
                        new PublishingException(
                            string.Format(Resources.SR_ExternalEngine_DoRemoveFolder_Error_removing, remoteFolderPath));

                    exception.Data["Remote folder path"] = remoteFolderPath;
                    exception.Data["Exit code"] = exitCode;
                    exception.Data["Exit time"] = exitTime;
                    exception.Data["Recorded output"] = recordedOutput;

                    throw exception;
                }
            }

            return result;
        }

        /// <summary>
        /// Always throws NotImplementedException with a resource message; this engine runs only its
        /// four configured commands.
        /// </summary>
        private ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information,
                                                                 AsyncOperation asyncOperation)
        {
            throw new NotImplementedException(Resources.SR_ExternalEngine_DoExecuteCommand_NotSupported);
        }

        /// <summary>
        /// Configuration is checked for null, so closing an engine that was never configured does
        /// nothing instead of throwing.
        /// </summary>
        private CloseResult DoClose(CloseInformation information, AsyncOperation asyncOperation)
        {
            CloseResult result = new CloseResult();

            if (Configuration != null &&
                Configuration.UseImpersonation)
            {
                lock (_imp)
                {
                    _imp.Undo();
                }
            }
            return result;
        }

        /// <summary>
        /// base.DoDispose runs first. Undo is then called whenever impersonation is configured,
        /// including when DoClose has already called it, so an open-close-dispose sequence reaches
        /// Undo twice.
        /// </summary>
        protected override void DoDispose()
        {
            base.DoDispose();
            if (Configuration != null &&
                Configuration.UseImpersonation)
            {
                lock (_imp)
                {
                    _imp.Undo();
                }
            }
        }

        #endregion

        #region Current Base Members

        // The current base runs each job synchronously and hands no AsyncOperation, so every
        // program runs to its end and nothing cancels it.
        private static bool DoSendFileCheckCancel(AsyncOperation asyncOperation, BaseResult result) => false;

        private const int AsyncPollInterval = 100;

        private static bool DoRemoveFileCheckCancel(AsyncOperation asyncOperation, BaseResult result) => false;

        private static bool DoRemoveFolderCheckCancel(AsyncOperation asyncOperation, BaseResult result) => false;

        protected override OpenResult DoOpen(OpenInformation information) => DoOpen(information, null);

        protected override SendFileResult DoSendFile(SendFileInformation information) => DoSendFile(information, null);

        protected override SendFolderResult DoSendFolder(SendFolderInformation information) => DoSendFolder(information, null);

        protected override RemoveFileResult DoRemoveFile(RemoveFileInformation information) => DoRemoveFile(information, null);

        protected override RemoveFolderResult DoRemoveFolder(RemoveFolderInformation information) => DoRemoveFolder(information, null);

        protected override ExecuteCommandResult DoExecuteCommand(ExecuteCommandInformation information) => DoExecuteCommand(information, null);

        protected override CloseResult DoClose(CloseInformation information) => DoClose(information, null);

        protected override DownloadFolderResult DoDownloadFolder(DownloadFolderInformation information)
        {
            throw new NotSupportedException();
        }

        protected override DownloadFileResult DoDownloadFile(DownloadFileInformation information)
        {
            throw new NotSupportedException();
        }

        protected override BrowseFolderChildFoldersResult DoBrowseFolderChildFolders(BrowseFolderChildFoldersInformation information)
        {
            throw new NotSupportedException();
        }

        protected override FileExistsResult DoFileExists(FileExistsInformation information)
        {
            throw new NotSupportedException();
        }

        protected override ChmodResult DoChmod(ChmodInformation information)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Methods - Private

        /// <summary>
        /// Starts the program in cmd, logs and records its output line by line, and waits for it to
        /// exit, ending it first when cancellation is noticed. The out parameters are assigned
        /// before any return; after a cancel, exitCode is 0, exitTime is its default and
        /// recordedOutput is still String.Empty.
        /// </summary>
        private BaseResult DoExecuteProcess(AsyncOperation asyncOperation, BaseResult result, ExternalProcessStartConfiguration cmd, out int exitCode, out DateTime exitTime, out string recordedOutput)
        {
            // UseShellExecute must be false to redirect the output and to start the program under
            // the UserName set below. The WindowStyle cast works because WindowState uses the same
            // numbers as ProcessWindowStyle.
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = cmd.ProgramFilePath,
                Arguments = cmd.ProgramArguments,
                LoadUserProfile = true,
                WindowStyle = (ProcessWindowStyle)cmd.InitialWindowState,
                WorkingDirectory = cmd.ProgramStartFolder,
                UseShellExecute = false,
                ErrorDialog = true,
                RedirectStandardOutput = true,
                RedirectStandardError =  true
            };
            // With UseShellExecute false, CreateNoWindow is what keeps a console program's window
            // from appearing when the hidden state is chosen.
            if (cmd.InitialWindowState == WindowState.Hidden)
            {
                startInfo.CreateNoWindow = true;
            }
            // Starts the program under the account that DoOpen impersonates, so the separate
            // process runs with those rights too. SecurePassword is used because
            // ProcessStartInfo.Password takes a SecureString.
            if (Configuration.UseImpersonation)
            {
                startInfo.Domain = Configuration.DomainName;
                startInfo.Password = Configuration.SecurePassword;
                startInfo.UserName = Configuration.UserName;
            }
            using (Process process = new Process { StartInfo = startInfo, EnableRaisingEvents = true})
            {
                process.Start();

                // Assigned before the loop because an out parameter must be set before the early
                // return on cancel; the builder starts empty.
                recordedOutput = String.Empty;
                StringBuilder builder = new StringBuilder(recordedOutput);
                // Standard error is read in the background, so a program that writes much to it
                // cannot block while standard output is being read.
                Task<string> errorRead = process.StandardError.ReadToEndAsync();
                string line;
                // ReadLine returns null only at the end of the stream, so this reads all standard
                // output; its lines come first in recordedOutput, those of standard error after them.
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    // Each stdout line becomes an Info log entry tagged EXT and, when a sink is
                    // set, is also sent to it; stderr lines below take the same route at Error
                    // level.
                    NotifyLogging(new LoggingEventArgs(LoggingLevel.Info,
                                                               LoggingEventArgs.DirectionType.Informative, "EXT", line));
                    if (Sink != null)
                    {
                        LogToSink(line, "EXT", LoggingLevel.Info,
                                  LoggingEventArgs.DirectionType.Informative);
                    }
                    builder.AppendLine(line);
                }
                // Waits for the program to exit, checking for cancellation meanwhile; on cancel the
                // program is ended and the method returns without filling recordedOutput.
                bool exited;
                bool cancelled;
                do
                {
                    exited = process.WaitForExit(AsyncPollInterval);
                    cancelled = DoSendFileCheckCancel(asyncOperation, result);
                } while (!exited && !cancelled);
                if (!exited)
                {
                    try
                    {
                        process.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                        // The program has already exited.
                    }
                }
                process.WaitForExit();
                StringReader errorReader = new StringReader(errorRead.Result);
                while ((line = errorReader.ReadLine()) != null)
                {

                    NotifyLogging(new LoggingEventArgs(LoggingLevel.Error,
                                                               LoggingEventArgs.DirectionType.Informative, "EXT", line));
                    if (Sink != null)
                    {
                        LogToSink(line, "EXT", LoggingLevel.Error,
                                  LoggingEventArgs.DirectionType.Informative);
                    }
                    builder.AppendLine(line);
                }
                if (cancelled)
                {
                    exitCode = 0;
                    exitTime = default(DateTime);
                    return result;
                }
                exitCode = process.ExitCode;
                exitTime = process.ExitTime;
                recordedOutput = builder.ToString();
                return result;
            }
        }


        /// <summary>
        /// Fills placeholders in the program arguments, program path and start folder of the given
        /// object, and returns that same object.
        /// </summary>
        private static ExternalProcessStartConfiguration ReplacePlaceholders(
            ExternalProcessStartConfiguration configuration,
            string sourceFilePath,
            string sourceFolderPath,
            string sourceFileName,
            string sourceBaseFolderPath,
            string destinationFilePath,
            string destinationFolderPath,
            string destinationFileName)
        {
            configuration.ProgramArguments = ReplacePlaceholders(configuration.ProgramArguments, sourceFilePath,
                                                                 sourceFolderPath, sourceFileName,
                                                                 sourceBaseFolderPath, destinationFilePath,
                                                                 destinationFolderPath, destinationFileName);
            configuration.ProgramFilePath = ReplacePlaceholders(configuration.ProgramFilePath, sourceFilePath,
                                                                sourceFolderPath, sourceFileName,
                                                                sourceBaseFolderPath, destinationFilePath,
                                                                destinationFolderPath, destinationFileName);
            configuration.ProgramStartFolder = ReplacePlaceholders(configuration.ProgramStartFolder,
                                                                   sourceFilePath,
                                                                   sourceFolderPath, sourceFileName,
                                                                   sourceBaseFolderPath, destinationFilePath,
                                                                   destinationFolderPath, destinationFileName);
            return configuration;
        }

        /// <summary>
        /// Replaces each placeholder in text with its value. Null or empty text is returned as it
        /// is, and a null value removes its placeholder, since String.Replace treats a null
        /// replacement as empty.
        /// </summary>
        private static string ReplacePlaceholders(string text,
                                                  string sourceFilePath,
                                                  string sourceFolderPath,
                                                  string sourceFileName,
                                                  string sourceBaseFolderPath,
                                                  string destinationFilePath,
                                                  string destinationFolderPath,
                                                  string destinationFileName)
        {
            if (String.IsNullOrEmpty(text))
            {
                return text;
            }

            // replace {XXX} placeholders
            text = text.Replace("{SourceFilePath}", sourceFilePath);
            // Despite their names, {SourceFolderName} and {DestinationFolderName} receive full
            // folder paths, not bare names.
            text = text.Replace("{SourceFolderName}", sourceFolderPath);
            text = text.Replace("{SourceFileName}", sourceFileName);
            text = text.Replace("{DestinationFilePath}", destinationFilePath);
            text = text.Replace("{DestinationFolderName}", destinationFolderPath);
            text = text.Replace("{DestinationFileName}", destinationFileName);

            // replace $(XXX) placeholders
            if (String.IsNullOrEmpty(sourceBaseFolderPath))
            {
                sourceBaseFolderPath = sourceFolderPath;
            }
            // The closing parenthesis keeps this token from matching inside
            // $(WebOutputBaseFolderCwRsync), so the order of the two replacements does not matter.
            text = text.Replace("$(WebOutputBaseFolder)", sourceBaseFolderPath);

            // A drive-letter path is rewritten for $(WebOutputBaseFolderCwRsync) into a path that
            // starts with /cygdrive/ and the drive's first character, followed by the directory
            // part with forward slashes. Any other path is used unchanged.
            if (PathHelper.IsDriveLetterPath(sourceBaseFolderPath))
            {
                string drive = PathHelper.GetDrive(sourceBaseFolderPath);
                // Reads the file system: an existing folder gets a trailing backslash before
                // GetDirectory takes its directory part, while a path that does not exist is left
                // as it is.
                if (ZlpIOHelper.DirectoryExists(sourceBaseFolderPath) && !sourceBaseFolderPath.EndsWith("\\"))
                {
                    sourceBaseFolderPath += "\\";
                }
                string relativeKomplettPath = PathHelper.GetDirectory(sourceBaseFolderPath);
                relativeKomplettPath = PathHelper.ConvertBackSlashsToForwardSlashs(relativeKomplettPath);
                // Only the first character of the drive value is used, between /cygdrive/ and the
                // forward-slash directory.
                string withOutDriveLetter = PathHelper.CombineVirtual("/cygdrive/", drive.Substring(0, 1),
                                                                      relativeKomplettPath);
                text = text.Replace("$(WebOutputBaseFolderCwRsync)", withOutDriveLetter);
            }
            else
            {
                text = text.Replace("$(WebOutputBaseFolderCwRsync)", sourceBaseFolderPath);
            }

            return text;
        }

        #endregion
    }
}
