/*
 * Ends every running process named producer-tbb, whether it runs natively or as a program under
 * mono, in three passes. Each match first gets a terminate file beside its program. It then has up
 * to four seconds to exit, polled every 100 ms, and any process still running after that is
 * killed. Errors are logged rather than thrown, and every Process object fetched is disposed.
 */
namespace IxdeRix {
    using System;
    using System.Diagnostics;

    internal static class Processor {
        private const string ProcessName = "producer-tbb";

        public static void Process() {
            QuickLogger.Log("Starting to process.");

            doTerminateTaskBarBuddy();
            QuickLogger.Log("Finished processing.");
        }

        private static void doTerminateTaskBarBuddy() {
            QuickLogger.Log("Starting to terminate Taskbar Buddy.");
            // Declared outside the try so that the finally can dispose every Process object
            // returned, matched or not.
            System.Diagnostics.Process[] allProcesses = null;
            try {
                var tbbProcesses = new System.Collections.Generic.List<System.Diagnostics.Process>();
                allProcesses = System.Diagnostics.Process.GetProcesses();
                foreach (var process in allProcesses) {
                    if (isTaskBarBuddy(process)) {
                        tbbProcesses.Add(process);
                    }
                }

                QuickLogger.Log(string.Format("Found {0} Taskbar Buddy processes.", tbbProcesses.Count));

                // for first, try to gracefully terminate using the terminate files
                foreach (var process in tbbProcesses) {
                    if (!process.HasExited) {
                        // Example: a program at /opt/app/producer-tbb.exe with id 1234 gives
                        // /opt/app/producer-tbb.1234.terminate; under mono a relative program path
                        // runs through /proc/1234/cwd.
                        var terminateFilePath = System.IO.Path.ChangeExtension(monoProgramFilePath(process) ?? process.MainModule.FileName, string.Format(".{0}.terminate", process.Id));
                        QuickLogger.Log("About to write terminate-file for Taskbar Buddy process at location '" + terminateFilePath + "'.");
                        // The file holds a fresh GUID of 32 hex digits, and all files are written
                        // before any waiting begins.
                        System.IO.File.WriteAllText(terminateFilePath, Guid.NewGuid().ToString("N"));
                    }
                }

                // The waits run one process after another, so three stuck processes can take up to
                // about 12 seconds here.
                foreach (var process in tbbProcesses) {
                    if (!process.HasExited) {
                        QuickLogger.Log(string.Format("About to wait for {0} milliseconds for Taskbar Buddy process at location '{1}' to exit.", 4000, process.MainModule.FileName));
                        // mono's WaitForExit(int) returns at once for a process it did not start; its HasExited follows the process
                        for (var waited = 0; waited < 4000 && !process.HasExited; waited += 100) System.Threading.Thread.Sleep(100);
                    }
                }

                // and then finally try to hard kill
                foreach (var process in tbbProcesses) {
                    if (!process.HasExited) {
                        QuickLogger.Log("Hard killing Taskbar Buddy process at location '" + process.MainModule.FileName + "'.");
                        process.Kill();
                        QuickLogger.Log("Hard killed Taskbar Buddy process at location '" + process.MainModule.FileName + "'.");
                    }
                }
            } catch (Exception ex) {
                // Any exception, such as a failed file write or Kill, ends all the remaining
                // passes and is only logged.
                QuickLogger.Log("Exception terminating Taskbar Buddy: " + ex);
            } finally {
                if (allProcesses != null) {
                    foreach (var process in allProcesses) {
                        process.Dispose();
                    }
                }
            }

            QuickLogger.Log("Finished terminating Taskbar Buddy.");
        }

        private static bool isTaskBarBuddy(System.Diagnostics.Process process) {
            try {
                // A mono-hosted program matches by its file name, so
                // /proc/1234/cwd/producer-tbb.exe gives producer-tbb; a null path gives null and
                // never matches.
                return (process.ProcessName == ProcessName || System.IO.Path.GetFileNameWithoutExtension(monoProgramFilePath(process)) == ProcessName) && !process.HasExited;
            } catch (Exception x) when (x is InvalidOperationException || x is System.IO.IOException) {
                return false; // ended since the list was taken
            }
        }

        // Mono lists another process that runs a managed program as "mono"/"mono-sgen", its main module the
        // mono binary: the program is the first ".exe" on its command line, from its working folder.
        private static string monoProgramFilePath(System.Diagnostics.Process process) {
            var procFolderPath = "/proc/" + process.Id + "/";
            // Returns null for names that do not start with mono and wherever /proc/<id>/cmdline
            // is absent.
            if (!process.ProcessName.StartsWith("mono") || !System.IO.File.Exists(procFolderPath + "cmdline")) {
                return null;
            }
            // cmdline holds NUL-separated arguments, and Skip(1) drops the mono binary, so the
            // arguments mono, --debug, producer-tbb.exe yield producer-tbb.exe.
            var program = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Skip(System.IO.File.ReadAllText(procFolderPath + "cmdline").Split('\0'), 1), a => a.EndsWith(".exe"));
            // Path.Combine returns an absolute program path unchanged and puts a relative one
            // under the working-folder link.
            return program == null ? null : System.IO.Path.Combine(procFolderPath + "cwd", program);
        }
    }
}
