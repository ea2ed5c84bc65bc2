/*
 * Runs the external importer executable as a child process and relays its messages back to the
 * caller. Process starts a local IPC server and writes its port, with the source and log folder
 * paths, into a temporary key=value parameters file. The path of that file is passed as the only
 * argument. Each request from the child is parsed into a dictionary and dispatched by message type
 * to the callbacks in HtmlImporterProcessInformation. A nonzero exit code or any standard-error
 * text becomes an HtmlImporterException, and once the server has started, a finally block stops it
 * and deletes the parameters file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using NorvoFen.HtmlImporter.MainConsole.Shared;
using ZetaIpc.Runtime.Server;

namespace NorvoFen.HtmlImporter.ClientLibrary
{
    /// <summary>
    /// Exception for returning an exit code.
    /// </summary>
    [Serializable]
    public class HtmlImporterException : Exception
    {
        /// <summary>
        /// Only the (exitCode, error) constructor sets ExitCode and Error; the other constructors
        /// leave them at 0 and null.
        /// </summary>
        public int ExitCode { get; }

        public string Error { get; }

        public HtmlImporterException(int exitCode, string error)
        {
            this.ExitCode = exitCode;
            this.Error = error;
        }

        public HtmlImporterException(string message) : base(message)
        {
        }

        public HtmlImporterException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Gets the Message and adds some meaningful information to it.
        /// </summary>
        public override string Message
        {
            // With Error set, exit code 3 and error "Access denied" yield "3: Access denied.";
            // without it, the base message is used.
            get { return this.Error == null ? base.Message : $"{this.ExitCode}: {this.Error}."; }
        }

        protected HtmlImporterException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }

    public static class HtmlImporterManager
    {
        public static HtmlImporterProcessResult Process(HtmlImporterProcessInformation info)
        {
            HtmlImporterProcessResult result = new HtmlImporterProcessResult();

            string exePath = Path.Combine(info.ExecutableFolderPath, "garvarel.exe");
            if (!File.Exists(exePath))
            {
                throw new Exception("Quillmark Html Importer executable not found.");
            }

            // The current tick count in the name keeps repeated runs apart unless two of them
            // start within the same tick.
            string tempParamsFilePath = Path.Combine(Path.GetTempPath(), $"garvaRel-{DateTime.Now.Ticks}.parameters.txt");

            ZetaIpc.Runtime.Server.IpcServer server = new ZetaIpc.Runtime.Server.IpcServer();
            // Port 0 lets the server choose a port. The chosen port is read back from server.Port
            // and written into the parameters file for the child.
            server.Start(0);

            try
            {
                server.ReceivedRequest += (sender, e) =>
                {
                    // Each request starts out with an empty, handled reply, and only the catch
                    // below replaces it.
                    e.Response = string.Empty;
                    e.Handled = true;

                    var dic = StringToDictionaryParser.Parse(e.Request);
                    try
                    {
                        var mt = dic.GetString(ExchangeFileEntries.ParamMessageType);
                        switch (mt)
                        {
                            case ExchangeFileEntries.MessagePing:
                                info.ProgressAction?.Invoke(dic);
                                break;
                            case ExchangeFileEntries.MessageCmsFinishedImporting:
                                // The import result arrives as a hex string, which is turned back
                                // into bytes and read as UTF-8 before it is handed to
                                // FinishedImporting.
                                var importResultBytes = DictionaryReaderExtensions.HexStringToByteArray(
                                    dic.GetString(ExchangeFileEntries.ParamImportResult));
                                var importResultContent = Encoding.UTF8.GetString(importResultBytes);

                                info.FinishedImporting?.Invoke(importResultContent);
                                break;
                            case ExchangeFileEntries.MessageNeedDownload:
                                info.NeedDownload?.Invoke(
                                    dic.GetString(ExchangeFileEntries.ParamNeedDownloadUrl),
                                    dic.GetString(ExchangeFileEntries.ParamNeedDownloadDestinationFolder));
                                break;
                            // An unknown message type is handled like any other failure, because
                            // this throw lands in the catch below.
                            default:
                                var msg = "Unexpected message '" + mt + "'.";
                                Trace.TraceError(msg);
                                throw new Exception(msg);
                        }
                    }
                    catch (Exception exp)
                    {
                        Trace.TraceError(exp.ToString());
                        info.NotifyAboutException?.Invoke(exp);

                        // On any failure, including a missing or malformed import result, the
                        // reply becomes the single line exit=True.
                        var builder = new StringBuilder();
                        builder.AddIt(ExchangeFileEntries.MessageExit, true);

                        e.Response = builder.ToString();
                    }
                };

                var port = server.Port;

                generateParametersFile(info, tempParamsFilePath, port);

                ProcessStartInfo procInfo = new ProcessStartInfo
                {
                    FileName = exePath,
                    Arguments = "\"" + tempParamsFilePath + "\"",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true
                };

                Process process = new Process
                {
                    StartInfo = procInfo,
                    EnableRaisingEvents = true
                };

                using (process)
                {
                    process.Start();

                    // Standard error is read asynchronously while standard output is read to the
                    // end on this thread. Reading both pipes synchronously one after the other can
                    // deadlock if the child fills the buffer of the pipe not being read.
                    var errorReadTask = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd().Trim();
                    string error = errorReadTask.Result.Trim();

                    Trace.TraceInformation(output);

                    process.WaitForExit();

                    int exitCode = process.ExitCode;
                    // Any text on standard error counts as failure, even with exit code 0.
                    if (exitCode != 0 || !string.IsNullOrWhiteSpace(error))
                    {
                        Trace.TraceError(error);
                        Trace.TraceError(output);

                        var exp = new HtmlImporterException(exitCode, error);
                        exp.Data["error"] = error;
                        exp.Data["output"] = output;
                        throw exp;
                    }

                    // we finished importing.
                }
            }
            finally
            {
                server.Stop();
                safeDeleteFile(tempParamsFilePath);
            }

            // The result carries no data, so everything the child reports reaches the caller only
            // through the callbacks.
            return result;
        }

        /// <summary>
        /// Deletes the file if it exists and ignores an IOException, such as one raised when the
        /// file is still open; other exceptions still propagate.
        /// </summary>
        private static void safeDeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (IOException)
                { /* do nothing. */ }
            }
        }

        /// <summary>
        /// Writes three lines, for example sourcefolderpath=..., logfolderlocation=... and
        /// port=51234. The paths pass through the multi-line encoding, and the port is formatted
        /// with the invariant culture.
        /// </summary>
        private static void generateParametersFile(HtmlImporterProcessInformation info, string tempParamsFilePath, int port)
        {
            var builder = new StringBuilder();
            builder.AddIt(ExchangeFileEntries.ParamSourceFolderPath, info.SourceFolderPath);
            builder.AddIt(ExchangeFileEntries.ParamLogFolderLocation, info.LogFolderLocation);
            builder.AddIt(ExchangeFileEntries.ParamPort, port);

            File.WriteAllText(tempParamsFilePath, builder.ToString());
        }
    }


    /// <summary>
    /// Holds the inputs for Process and the callbacks that the IPC handler invokes. Each callback
    /// is optional and is skipped when null.
    /// </summary>
    public sealed class HtmlImporterProcessInformation
    {
        public string ExecutableFolderPath { get; set; }

        public string SourceFolderPath { get; set; }

        public string LogFolderLocation { get; set; }

        /// <summary>
        /// Receives the whole parsed ping dictionary, including its messagetype entry.
        /// </summary>
        public Action<System.Collections.Generic.Dictionary<string, string>> ProgressAction { get; set; }

        public Action<string, string> NeedDownload { get; set; }

        public Action<string> FinishedImporting { get; set; }

        public Action<Exception> NotifyAboutException { get; set; }
    }

    public sealed class HtmlImporterProcessResult
    {
    }
}
