/*
 * Runs one import as a child process. It reads the parameter file named by the first argument,
 * optionally opens a log file, connects an IpcClient to the given port, and sends progress pings
 * and download requests to the manager while HtmlImporter runs. The finished result is turned into
 * flat models, serialized to JSON and sent as hex text in one final message. Any exception,
 * including a stop request from the manager, ends the process with exit code 1.
 */
namespace NorvoFen.HtmlImporter.MainConsole
{
    #region Using

    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using MireTix.Main;
    using Newtonsoft.Json;
    using Shared;
    using ZetaIpc.Runtime.Client;

    #endregion

    /// <summary>
    /// garvarel.exe "parameters file": imports the downloaded site in the folder that the file names
    /// and sends the result to the HtmlImporterManager that started it.
    /// </summary>
    internal static class Program
    {
        private const int errorExitCode = 1;

        private static int Main(string[] args)
        {
            try
            {
                // A missing argument or an unreadable file throws here, before the log listener
                // exists, so the failure reaches only the default trace listeners and standard
                // error.
                var parameters = StringToDictionaryParser.Parse(File.ReadAllLines(args[0]));

                string logFolderPath = parameters.GetString(ExchangeFileEntries.ParamLogFolderLocation);
                if (!string.IsNullOrEmpty(logFolderPath))
                {
                    Directory.CreateDirectory(logFolderPath);
                    Trace.Listeners.Add(new TextWriterTraceListener(Path.Combine(logFolderPath, "garvarel.log")));
                    // AutoFlush writes each trace line to garvarel.log at once, so the log stays
                    // complete even when the process ends through an exception.
                    Trace.AutoFlush = true;
                }

                var client = new IpcClient();
                // A missing or unparsable port gives GetInteger's fallBack of 0.
                client.Initialize(parameters.GetInteger(ExchangeFileEntries.ParamPort));

                var importer = new HtmlImporter(new HtmlImportConfiguration
                {
                    SourceFolderPath = parameters.GetString(ExchangeFileEntries.ParamSourceFolderPath),
                });
                // Each handler sends synchronously and waits for the manager's reply, so a reply
                // asking to stop throws from inside the handler while Import is running.
                importer.ParsingPage += (sender, e) => send(client, new StringBuilder()
                    .AddIt(ExchangeFileEntries.ParamMessageType, ExchangeFileEntries.MessagePing)
                    .AddIt(ExchangeFileEntries.ParamLogText, $"Importing '{e.Uri.AbsoluteUri}'."));
                importer.Download += (sender, e) => send(client, new StringBuilder()
                    .AddIt(ExchangeFileEntries.ParamMessageType, ExchangeFileEntries.MessageNeedDownload)
                    .AddIt(ExchangeFileEntries.ParamNeedDownloadUrl, e.DownloadUri.AbsoluteUri)
                    .AddIt(ExchangeFileEntries.ParamNeedDownloadDestinationFolder, e.DestinationFolderPath));

                var result = importer.Import();

                var json = JsonConvert.SerializeObject(ImportedModelBuilder.Build(result));
                send(client, new StringBuilder()
                    .AddIt(ExchangeFileEntries.ParamMessageType, ExchangeFileEntries.MessageCmsFinishedImporting)
                    .AddIt(ExchangeFileEntries.ParamImportResult, DictionaryReaderExtensions.ByteArrayToHexString(Encoding.UTF8.GetBytes(json))));

                // This line runs only after the manager replied to the result message without
                // asking to stop.
                Trace.TraceInformation("Imported {0} pages from '{1}'.", result.AllPages.Count, importer.Configuration.SourceFolderPath);
                return 0;
            }
            catch (Exception exception)
            {
                Trace.TraceError(exception.ToString());
                Console.Error.WriteLine(exception.Message);
                // A stop request raised by send also lands here, so it ends with the same exit
                // code as any other failure.
                return errorExitCode;
            }
        }

        /// <summary>
        /// Sends a message to the manager; its reply "exit=True" (the manager failed on the message) ends the import.
        /// </summary>
        private static void send(IpcClient client, StringBuilder message)
        {
            var reply = StringToDictionaryParser.Parse(client.Send(message.ToString()));
            if (reply.GetBool(ExchangeFileEntries.MessageExit))
            {
                throw new OperationCanceledException("The importer manager asked to stop.");
            }
        }
    }
}
