/*
 * Runs one site download as a child process. It reads the parameter file named by the first
 * argument, optionally logs to obrizo.log, connects an IpcClient to the given port, and lets
 * WebSiteDownloader fetch the start URL into the destination folder. Callbacks report each
 * processed URI and any detected CMS type to the manager, whose reply can cancel the run. Exit
 * codes tell success (0), cancellation (-2) and failure (1) apart.
 */
namespace NorvoFen.HtmlSpider.MainConsole
{
    #region Using

    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using ObriZo.Discrete.Base;
    using ObriZo.Downloader;
    using Shared;
    using ZetaIpc.Runtime.Client;

    #endregion

    /// <summary>
    /// obrizo.exe "parameters file": downloads the site that the file names into its destination
    /// folder and reports to the HtmlSpiderManager that started it.
    /// </summary>
    internal static class Program
    {
        private const int errorExitCode = 1;
        private const int cancelledExitCode = -2;

        private static int Main(string[] args)
        {
            try
            {
                var parameters = StringToDictionaryParser.Parse(File.ReadAllLines(args[0]));

                string logFolderPath = parameters.GetString(ExchangeFileEntries.ParamLogFolderLocation);
                if (!string.IsNullOrEmpty(logFolderPath))
                {
                    Directory.CreateDirectory(logFolderPath);
                    Trace.Listeners.Add(new TextWriterTraceListener(Path.Combine(logFolderPath, "obrizo.log")));
                    Trace.AutoFlush = true;
                }

                var client = new IpcClient();
                client.Initialize(parameters.GetInteger(ExchangeFileEntries.ParamPort));

                var options = new WebSiteDownloaderOptions
                {
                    DownloadUri = new Uri(parameters.GetString(ExchangeFileEntries.ParamDownloadUrl)),
                    DestinationFolderPath = parameters.GetString(ExchangeFileEntries.ParamDestinationFolderPath),
                };

                var downloader = new WebSiteDownloader(options, DiscreteFactory.GetAllDiscretes(options))
                {
                    ProcessingUri = uri => send(client, new StringBuilder()
                        .AddIt(ExchangeFileEntries.ParamMessageType, ExchangeFileEntries.MessagePing)
                        .AddIt(ExchangeFileEntries.ParamLogText, $"Downloading '{uri.AbsoluteUri}'.")),
                    CmsTypeDetected = cmsType => send(client, new StringBuilder()
                        .AddIt(ExchangeFileEntries.ParamMessageType, ExchangeFileEntries.MessageCmsTypeDetected)
                        .AddIt(ExchangeFileEntries.ParamCmsType, cmsType.ToString())),
                };
                downloader.Process();

                Trace.TraceInformation("Downloaded '{0}' to '{1}'.", options.DownloadUri, options.DestinationFolderPath);
                return 0;
            }
            catch (OperationCanceledException)
            {
                Trace.TraceInformation("Cancelled.");
                return cancelledExitCode;
            }
            catch (Exception exception)
            {
                Trace.TraceError(exception.ToString());
                Console.Error.WriteLine(exception.Message);
                return errorExitCode;
            }
        }

        /// <summary>
        /// Sends a message to the manager; its reply "exit=True" cancels the download.
        /// </summary>
        private static void send(IpcClient client, StringBuilder message)
        {
            var reply = StringToDictionaryParser.Parse(client.Send(message.ToString()));
            if (reply.GetBool(ExchangeFileEntries.MessageExit))
            {
                throw new OperationCanceledException();
            }
        }
    }
}
