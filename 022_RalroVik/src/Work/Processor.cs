using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using RalroVik.Helper;

namespace RalroVik.Work
{
    internal static class Processor
    {
        private const string SplashExeFileName = @"producer.exe";

        public static void Process()
        {
            QuickLogger.Log("Starting to process.");

            doHandleCommandLine(System.Environment.GetCommandLineArgs());

            QuickLogger.Log("Finished processing.");
        }

        private static void doHandleCommandLine(IEnumerable<string> args)
        {
            foreach (var arg in args)
            {
                var text = TrimQuotes(arg);
                if (text.StartsWith(UrlScheme.Scheme))
                {
                    QuickLogger.Log("Found URL scheme in command line argument „{0}“.", text);
                    startNewProcess(text);
                    return;
                }
            }

            QuickLogger.Log("Found no URL scheme in command line.");
        }

        private static void startNewProcess(string url)
        {
            QuickLogger.Log("Starting new process instead and passing URL „" + url + "“.");

            var filePath = Path.Combine(ExeFolderPath, SplashExeFileName);

            QuickLogger.Log("Starting process „" + filePath + "“.");

            System.Diagnostics.Process.Start(filePath, @"""" + url + @"""");
        }

        private static string ExeFolderPath
        {
            get
            {
                var fullName = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location ?? string.Empty);
                return Path.GetFullPath(fullName).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
        }

        private static string TrimQuotes(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;

            text = text.Trim();
            text = text.Trim('"', '\'');
            text = text.Trim();
            text = text.Trim('"', '\'');
            text = text.Trim();

            return text;
        }
    }
}
