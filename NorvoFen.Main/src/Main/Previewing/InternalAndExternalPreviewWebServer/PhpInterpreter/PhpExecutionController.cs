/*
 * Runs a PHP script through php.exe from the interpreter folder and returns its standard output as
 * a temp HTML file. Each run gets a new temp folder holding a copy of the script, with a prepend
 * file's text placed in front of it, and a php.ini filled in from a template. The interpreter runs
 * hidden with both output streams redirected. Stdout becomes the result, stderr is only logged,
 * and a negative exit code throws. The temp folder is deleted afterwards, but the result file is
 * not. WantExecute decides whether a path should be run at all.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using JetBrains.Annotations;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer
{
    internal static class PhpExecutionController
    {
        /// <summary>
        /// The folder is resolved from MainHost's folder storage manager on every access. php.exe,
        /// the prepend file and the ini template are all looked up relative to it.
        /// </summary>
        public static ZlpDirectoryInfo PhpInterpreterBaseFolder
        {
            get
            {
                var host = MainHost.Instance;
                var folderStorageManager = ((IGlobalFolderEnvironment)host).FolderStorageManager;
                return folderStorageManager.PhpInterpreterFolder;
            }
        }

        public static ZlpFileInfo ExecutePhpScriptToTempFile(string instanceName, string phpScriptFilePath,
            System.Collections.Generic.IDictionary<string, string> arguments = null)
        {
            Trace.WriteLine("[Web server " + instanceName + "] Executing PHP file '" + phpScriptFilePath + "'.");
            // The returned file is left in the temp folder, and nothing here deletes it.
            ZlpFileInfo res = ExecutePhpScriptToTempFile(new ZlpFileInfo(phpScriptFilePath), arguments);
            Trace.WriteLine("[Web server " + instanceName + "] Finished executing PHP file '" + phpScriptFilePath + "'.");
            return res;
        }

        private static ZlpFileInfo ExecutePhpScriptToTempFile(ZlpFileInfo phpScriptFilePath,
            System.Collections.Generic.IDictionary<string, string> arguments = null)
        {
            // The name joins the script name without its extension with the current tick count,
            // e.g. "index-<ticks>.html". Only stdout is written to it.
            ZlpFileInfo resultFile = ZlpDirectoryInfo.GetTemp().CombineFile(string.Format("{0}-{1}.html",
                phpScriptFilePath.NameWithoutExtension, DateTime.Now.Ticks));
            resultFile.WriteAllText(ExecutePhpScript(phpScriptFilePath, arguments));
            return resultFile;
        }

        private static string ExecutePhpScript(ZlpFileInfo phpScriptFilePath,
            System.Collections.Generic.IDictionary<string, string> arguments = null)
        {
            // Ticks plus a GUID keep concurrent runs in separate folders.
            var tempFolder = ZlpDirectoryInfo.GetTemp().CombineDirectory(string.Format("ZP-Temp-{0}-{1}", DateTime.Now.Ticks, Guid.NewGuid().ToString("N"))).CheckCreate();
            var phpIniFilePath = tempFolder.CombineFile("php.ini");
            var phpScriptFileTempPath = tempFolder.CombineFile(phpScriptFilePath.Name);
            try
            {
                string phpContent = prepareContent(phpScriptFilePath.ReadAllText());
                phpScriptFileTempPath.WriteAllText(phpContent);

                var phpInterpreterFilePath = PhpInterpreterBaseFolder.CombineFile("php.exe");

                // The ini's include path points at this temp folder, not at the original script's
                // folder.
                prepareIniFile(phpIniFilePath, phpScriptFileTempPath);
                string arg = buildArguments(phpScriptFileTempPath, phpIniFilePath, arguments);

                string returnValue = callInterpreter(phpInterpreterFilePath, phpScriptFileTempPath, phpScriptFilePath,
                    phpIniFilePath, arg);
                return returnValue;
            }
            finally
            {
                // This also runs when the interpreter throws. By then callInterpreter has already
                // read the temp files into the exception's data.
                tempFolder.SafeDelete();
            }
        }

        private static string prepareContent(string phpContent)
        {
            string prependedContent =
                PhpInterpreterBaseFolder.CombineFile("norvofen.local.prepend.php").ReadAllText();

            // A newline separates the prepend text from the script text.
            return prependedContent + Environment.NewLine + phpContent;
        }

        private static string buildArguments(ZlpFileInfo phpScriptFilePath, ZlpFileInfo iniFileFilePath,
            System.Collections.Generic.IDictionary<string, string> arguments)
        {
            var builder = new StringBuilder();
            // The resulting layout is: -c "<ini>" -f "<script>" -- "key"="value" ...
            // is-zp-preview=true. Everything after "--" is passed to the script.
            builder.Append("-c \"" + iniFileFilePath.FullName + "\" ");
            builder.Append("-f \"" + phpScriptFilePath.FullName + "\" ");
            builder.Append("-- ");
            if (arguments != null)
            {
                // Pairs are appended in the dictionary's enumeration order. A null key or value
                // becomes an empty quoted string, because concatenating null yields nothing.
                arguments.ForEach(arg => builder.Append("\"" + escapeArgument(arg.Key) + "\"=\"" + escapeArgument(arg.Value) + "\" "));
            }

            builder.Append(@"is-zp-preview=true ");
            return builder.ToString().Trim();
        }

        private static string escapeArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // backslashes before a quote are doubled and the quote itself is escaped, so the value stays inside its quotes
            var escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they don't escape the closing quote that
            // buildArguments adds. Example: say "hi"\ becomes say \"hi\"\\.
            return Regex.Replace(escaped, @"(\\+)$", "$1$1");
        }

        private static void prepareIniFile(ZlpFileInfo tempIniFile, ZlpFileInfo phpScriptFilePath)
        {
            var sourceIniFile = PhpInterpreterBaseFolder.CombineFile("php.norvofen-direct.ini");
            string content = sourceIniFile.ReadAllText();

            // Plain text replacement is used, so every occurrence of each placeholder is
            // substituted.
            content = content.Replace("{IncludeFolderPath}", phpScriptFilePath.Directory.FullName);
            content = content.Replace("{PhpInterpreterBaseFolderPathUnconverted}",
                unconvertPath(PhpInterpreterBaseFolder.FullName));

            // The directory already exists when called from ExecutePhpScript, so CheckCreate only
            // matters for other callers.
            tempIniFile.Directory.CheckCreate();
            tempIniFile.WriteAllText(content);
        }

        [ContractAnnotation("fullName:null => null; fullName:notnull => notnull")]
        private static string convertPath(string fullName)
        {
            // Example: C:\php\ becomes C:/php.
            return fullName?.Replace('\\', '/').TrimEnd('/');
        }

        [ContractAnnotation("fullName:null => null; fullName:notnull => notnull")]
        private static string unconvertPath(string fullName)
        {
            // Example: C:\php\ becomes C:\php. The backslashes are kept; only trailing ones are
            // removed.
            return fullName?.TrimEnd('\\');
        }

        private static string callInterpreter(ZlpFileInfo phpInterpreterFilePath, ZlpFileInfo phpScriptFilePath,
            ZlpFileInfo originalPhpScriptFilePath, ZlpFileInfo phpIniFilePath, string arguments)
        {
            LogCentral.Current.Info(string.Format("About to start PHP interpreter at '{0}' with args '{1}' in working directory '{2}'.", phpInterpreterFilePath, arguments, phpScriptFilePath.Directory));

            // Redirecting the streams requires UseShellExecute to be false.
            var startInfo = new ProcessStartInfo
            {
                FileName = phpInterpreterFilePath.FullName,
                WorkingDirectory = phpScriptFilePath.Directory.FullName,
                WindowStyle = ProcessWindowStyle.Hidden,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true,
                Arguments = arguments,
                UseShellExecute = false
            };

            using (var process = new Process())
            {
                process.StartInfo = startInfo;
                process.EnableRaisingEvents = true;
                process.Start();
                // Stderr is read asynchronously while stdout is read to its end. Reading both
                // synchronously could block if the child filled the stderr pipe while the parent
                // waited on stdout.
                var errorReader = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                string error = errorReader.Result;
                LogCentral.Current.LogInfo(output);
                // Stderr is logged as a warning even when it is empty.
                LogCentral.Current.LogWarn(error);

                process.WaitForExit();

                // Only a negative exit code throws. Zero or a positive code returns stdout, with
                // stderr only logged.
                if (process.ExitCode < 0)
                {
                    var ex = new ZpMainException(string.Format("Fehler {0} beim Ausführen des PHP-Skripts '{1}': {2}", process.ExitCode, phpScriptFilePath, error.Trim()));
                    ex.Data["PHP interpreter file path"] = phpInterpreterFilePath.FullName;
                    ex.Data["PHP script file path"] = phpScriptFilePath.FullName;
                    ex.Data["PHP original script file path"] = originalPhpScriptFilePath.FullName;
                    // The temp script and the ini are read here, before the finally block in
                    // ExecutePhpScript deletes them.
                    ex.Data["PHP script content"] = phpScriptFilePath.ReadAllText();
                    ex.Data["PHP original script content"] = originalPhpScriptFilePath.ReadAllText();
                    ex.Data["PHP ini file content"] = phpIniFilePath.ReadAllText();
                    throw ex;
                }

                return output;
            }
        }

        public static bool WantExecute(string originalFilePath)
        {
            // The path must end in ".php", and the persisted "wantExecutePhpFiles" value is
            // converted with true as the fallback passed to the conversion.
            return originalFilePath.EndsWithNoCase(".php") &&
                   ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("wantExecutePhpFiles"), true);
        }
    }
}
