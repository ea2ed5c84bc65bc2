/*
 * Runs the zpix.exe found beside the entry assembly as a hidden process with redirected output,
 * and returns its exit code. Around the call it logs the arguments, the process's output and the
 * exit code. HighLevelCall passes -1 as the error code. Only that exact exit code raises an
 * exception, whose Data carries the output, the error text, the executable path and the
 * parameters; any other code goes back to the caller to judge.
 */
using System;
using System.IO;
using System.Reflection;
using ZetaLongPaths;
using EltaTor.Logging;
using System.Diagnostics;

namespace NorvoFen.BaseImaging.Internal
{
    internal static class AppCaller
    {
        private static ZlpFileInfo externalScalerExecutable
        {
            get
            {
                // The path is built again on every access, from the entry assembly's folder rather
                // than this library's.
                return new ZlpFileInfo(Assembly.GetEntryAssembly()?.Location).Directory
                    .CombineFile("zpix.exe");
            }
        }

        public static bool ExternalScalerExecutableExists
        {
            // WantExternal checks this before it chooses the external path.
            get => externalScalerExecutable.SafeExists();
        }


        public static int HighLevelCall(params string[] parameters)
        {
            const int ErrorExitCode = -1;

            return callExternalScaleApp(ErrorExitCode, externalScalerExecutable.FullName, parameters);
        }


        private static int callExternalScaleApp(int errorExitCode, string exeFilePath, params string[] parameters)
        {
            // A null parameter array is logged as empty, as it is in the Arguments below.
            LogCentral.Current.Info("About to call app '" + exeFilePath + "' with parameters '"
                + string.Join(" ", parameters ?? new string[] { }) + "'");

            // Parameters are joined with spaces and not quoted here, so callers must quote values
            // that contain spaces. UseShellExecute must be false for output redirection to work.
            var startInfo = new ProcessStartInfo
            {
                FileName = exeFilePath,
                WindowStyle = ProcessWindowStyle.Hidden,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true,
                Arguments = parameters == null ? string.Empty : string.Join(" ", parameters),
                UseShellExecute = false
            };

            Process p = new Process();

            p.StartInfo = startInfo;
            p.EnableRaisingEvents = true;

            using (Process exeProcess = p)
            {
                exeProcess.Start();

                // Stderr is read asynchronously while stdout is read to its end. This keeps the
                // two processes from deadlocking when the child fills one pipe while the parent
                // blocks on the other.
                var stdErrorTask = exeProcess.StandardError.ReadToEndAsync();
                string stdOut = exeProcess.StandardOutput.ReadToEnd();
                string stdError = stdErrorTask.Result;

                LogCentral.Current.LogInfo(stdOut);
                LogCentral.Current.LogInfo(stdError);

                exeProcess.WaitForExit();

                LogCentral.Current.Info(string.Format("Exit code of '{0}' for call app '{1}' with parameters '{2}'",
                    exeProcess.ExitCode, exeFilePath, string.Join(" ", parameters ?? new string[] { })));

                // For example, with -1 as the error code, an exit code of 2 is returned and does
                // not throw.
                if (exeProcess.ExitCode == errorExitCode)
                {
                    var ex = new Exception(string.Format("Unerwarteter Rückgabwert {0} beim Aufruf der externen App für Bildskalierung & Co.", exeProcess.ExitCode));
                    ex.Data["output"] = stdOut;
                    ex.Data["error"] = stdError;
                    ex.Data["executable"] = exeFilePath;
                    ex.Data["parameters"] = string.Join(" ", parameters ?? new string[] { });

                    throw ex;
                }

            return exeProcess.ExitCode;
            }
        }
    }
}
