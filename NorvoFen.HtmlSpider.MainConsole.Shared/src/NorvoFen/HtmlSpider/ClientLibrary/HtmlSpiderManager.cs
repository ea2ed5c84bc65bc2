/*
 * Runs obrizo.exe as a child process and passes its progress back to the caller. Process first
 * starts a local IPC server. It then writes a temporary key=value parameters file holding the
 * destination, URL, log folder and server port, and launches the executable with that file's path
 * as its one argument. Process blocks until the executable exits, while the IPC handler parses
 * each request into a dictionary and dispatches it to the optional callbacks. A non-zero exit code
 * or any stderr text becomes an exception, and once the server has started it is stopped and the
 * parameters file removed.
 */
namespace NorvoFen.HtmlSpider.ClientLibrary
{
    #region Using

    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using MainConsole.Shared;
    using ZetaIpc.Runtime.Server;

    #endregion

    public static class HtmlSpiderManager
    {
        public static HtmlSpiderProcessResult Process(HtmlSpiderProcessInformation info)
        {
            var processResult = new HtmlSpiderProcessResult();

            //===

            string executableFilePath = Path.GetFullPath(Path.Combine(info.ExecutableFolderPath, "obrizo.exe"));
            if (!File.Exists(executableFilePath))
            {
                // This check runs before the server starts or any file is written, so nothing
                // needs cleaning up here.
                throw new Exception($"ObriZo executable not found at '{executableFilePath}'.");
            }

            // The tick count gives each run its own name in the temp folder.
            string tempParamsFilePath = Path.Combine(Path.GetTempPath(), $"obrizo-{DateTime.Now.Ticks}.parameters.txt");

            var server = new IpcServer();
            server.Start(0);
            try
            {
                server.ReceivedRequest += (_, e) =>
                {
                    // The reply is set up front, so a message that is handled normally gets an
                    // empty response.
                    e.Response = string.Empty;
                    e.Handled = true;

                    var parameters = StringToDictionaryParser.Parse(e.Request);
                    try
                    {
                        string messageType = parameters.GetString(ExchangeFileEntries.ParamMessageType);
                        switch (messageType)
                        {
                            case ExchangeFileEntries.MessageCmsTypeDetected:
                                {
                                    info.NotifyAboutCmsTypeDetected?.Invoke(parameters.GetString(ExchangeFileEntries.ParamCmsType));
                                }
                                break;
                            case ExchangeFileEntries.MessagePing:
                                {
                                    info.ProgressAction?.Invoke(parameters);
                                }
                                break;
                            // An unknown type is logged and then thrown into the catch below,
                            // which treats it like any other handling failure.
                            default:
                                {
                                    string warning = $"Unexpected message '{messageType}'.";
                                    Trace.TraceError(warning);
                                    throw new Exception(warning);
                                }
                        }
                    }
                    catch (Exception exception)
                    {
                        Trace.TraceError(exception.ToString());

                        info.NotifyAboutException?.Invoke(exception);

                        // Any failure, including a callback that throws, changes the reply to
                        // "exit=True" plus a line break instead of an empty string.
                        e.Response = new StringBuilder().AddIt(ExchangeFileEntries.MessageExit, true).ToString();
                    }
                };
                // The port is read back after the server starts, so the child learns the port
                // actually in use.
                int portUsed = server.Port;

                // The file must be written after the port is known and before the process starts.
                generateParametersFile(info, tempParamsFilePath, portUsed);

                var startInfo = new ProcessStartInfo
                {
                    FileName = executableFilePath,
                    Arguments = "\"" + tempParamsFilePath + "\"",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true,
                };

                using (var process = new Process())
                {
                    process.StartInfo = startInfo;
                    process.EnableRaisingEvents = true;

                    process.Start();

                    // Stderr is drained asynchronously while stdout is read to the end, so neither
                    // pipe can fill up and stall the child.
                    var errorReadTask = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd().Trim();
                    string error = errorReadTask.Result.Trim();

                    Trace.TraceInformation(output);

                    process.WaitForExit();

                    const int noErrorExitCode = 0;
                    
                    int exitCode = process.ExitCode;
                    // A process that exits with 0 but writes non-blank text to stderr still counts
                    // as failed.
                    if (exitCode != noErrorExitCode || !string.IsNullOrWhiteSpace(error))
                    {
                        Trace.TraceError(error);
                        Trace.TraceError(output);

                        const int cancelledExitCode = -2;
                        // Unix hands on only the low byte of an exit code (-2 arrives as 254).
                        if (exitCode == cancelledExitCode || exitCode == (cancelledExitCode & 0xFF))
                        {
                            // Both forms of the cancel code map to this exception, with no output
                            // or error attached.
                            throw new OperationCanceledException();
                        }

                        // Any other failure carries the exit code and stderr, and Data also keeps
                        // the raw output for callers.
                        var exception = new HtmlSpiderException(exitCode, error);
                        exception.Data["error"] = error;
                        exception.Data["output"] = output;
                        throw exception;
                    }
                }
            }
            finally
            {
                // This runs on success, failure and cancellation alike, stopping the server before
                // the file is deleted.
                server.Stop();

                safeDeleteFile(tempParamsFilePath);
            }

            // The result only echoes the caller's destination folder, and the child's stdout is
            // only traced.
            processResult.BaseFolderPath = info.DestinationFolderPath;

            return processResult;
        }

        /// <summary>
        /// Only IOException is swallowed, so a locked file does not replace the outcome of Process;
        /// other exceptions still propagate.
        /// </summary>
        private static void safeDeleteFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }

            try
            {
                File.Delete(filePath);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Writes four key=value lines; for example, port 50123 becomes "port=50123".
        /// </summary>
        private static void generateParametersFile(HtmlSpiderProcessInformation info, string tempParamsFilePath, int port)
        {
            var parameters = new StringBuilder();
            parameters
                .AddIt(ExchangeFileEntries.ParamDestinationFolderPath, info.DestinationFolderPath)
                .AddIt(ExchangeFileEntries.ParamDownloadUrl, info.DownloadUrl)
                .AddIt(ExchangeFileEntries.ParamLogFolderLocation, info.LogFolderLocation)
                .AddIt(ExchangeFileEntries.ParamPort, port)
                ;
            File.WriteAllText(tempParamsFilePath, parameters.ToString());
        }
    }
}
