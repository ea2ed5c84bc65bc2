/*
 * Handles a start through the custom URL scheme. The first command-line argument that begins with
 * UrlScheme.Scheme, once its quotes are stripped, is offered over IPC to running instances whose
 * ports were stored. If none of them accepts it, producer.exe is started from this program's
 * folder and the link is passed to it. Only the first matching argument is handled. If there is
 * none, only a log line is written.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using RalroVik.Helper;
using RalroVik.Shared;

namespace RalroVik.Work
{
    internal static class Processor
    {
        private const string SplashExeFileName = @"producer.exe";

        public static void Process()
        {
            QuickLogger.Log("Starting to process.");

            // GetCommandLineArgs starts with the program path, which is tested like every other
            // argument.
            doHandleCommandLine(System.Environment.GetCommandLineArgs());

            QuickLogger.Log("Finished processing.");
        }

        private static void doHandleCommandLine(IEnumerable<string> args)
        {
            foreach (var arg in args)
            {
                var text = TrimQuotes(arg);
                if (text.StartsWith(UrlScheme.Scheme, System.StringComparison.OrdinalIgnoreCase))
                {
                    QuickLogger.Log("Found URL scheme in command line argument „{0}“.", text);
                    // The method returns after the first scheme argument in both cases, so any
                    // later arguments are ignored.
                    if (notifyRunningApplication(text)) return;
                    startNewProcess(text);
                    return;
                }
            }

            QuickLogger.Log("Found no URL scheme in command line.");
        }

        private static bool notifyRunningApplication(string url)
        {
            var obj = UrlSchemeParserRaw.Parse(url);
            var processes = System.Diagnostics.Process.GetProcesses();
            // Only the IDs are needed, so the Process objects are disposed at once. The ID
            // snapshot filters out stored ports of processes that have ended.
            var processIds = processes.Select(p => p.Id).ToArray();
            foreach (var process in processes) process.Dispose();

            // A stored port of a process that ended is left over; one that does not answer has not taken the link.
            foreach (var info in UsedPortStorage.GetProcessPortInfos().Where(i => processIds.Contains(i.ProcessID)))
            {
                try
                {
                    // The first instance that accepts the link ends the search. An exception from
                    // one instance is logged, and the next instance is tried.
                    if (IpcNotifier.NotifyApplication(obj, info, url)) return true;
                }
                catch (System.Exception e)
                {
                    QuickLogger.Log(@"Error during IPC with ID „{0}“, port „{1}“: {2}", info.ProcessID, info.Port, e.Message);
                }
            }

            return false;
        }

        private static void startNewProcess(string url)
        {
            QuickLogger.Log("Starting new process instead and passing URL „" + url + "“.");

            var filePath = Path.Combine(ExeFolderPath, SplashExeFileName);

            QuickLogger.Log("Starting process „" + filePath + "“.");

            // The link is wrapped in quotes so that it reaches the new process as a single
            // argument even if it contains spaces.
            System.Diagnostics.Process.Start(filePath, @"""" + url + @"""");
        }

        private static string ExeFolderPath
        {
            get
            {
                var fullName = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location ?? string.Empty);
                // The folder is normalized to end in exactly one separator.
                return Path.GetFullPath(fullName).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
        }

        private static string TrimQuotes(string text)
        {
            // Null and empty strings are returned unchanged.
            if (string.IsNullOrEmpty(text)) return text;

            text = text.Trim();
            // Two rounds are needed when whitespace sits between quotes. For example, " 'x' " with
            // outer double quotes becomes 'x' after the first round and x after the second.
            text = text.Trim('"', '\'');
            text = text.Trim();
            text = text.Trim('"', '\'');
            text = text.Trim();

            return text;
        }
    }
}
