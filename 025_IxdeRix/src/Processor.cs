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
            try {
                var tbbProcesses = new System.Collections.Generic.List<System.Diagnostics.Process>();
                foreach (var process in System.Diagnostics.Process.GetProcessesByName(ProcessName)) {
                    if (!process.HasExited) {
                        tbbProcesses.Add(process);
                    }
                }

                QuickLogger.Log(string.Format("Found {0} Taskbar Buddy processes.", tbbProcesses.Count));

                // for first, try to gracefully terminate using the terminate files
                foreach (var process in tbbProcesses) {
                    if (!process.HasExited) {
                        var terminateFilePath = System.IO.Path.ChangeExtension(process.MainModule.FileName, string.Format(".{0}.terminate", process.Id));
                        QuickLogger.Log("About to write terminate-file for Taskbar Buddy process at location '" + terminateFilePath + "'.");
                        System.IO.File.WriteAllText(terminateFilePath, Guid.NewGuid().ToString("N"));
                    }
                }

                foreach (var process in tbbProcesses) {
                    if (!process.HasExited) {
                        QuickLogger.Log(string.Format("About to wait for {0} milliseconds for Taskbar Buddy process at location '{1}' to exit.", 4000, process.MainModule.FileName));
                        process.WaitForExit(4000);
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
                QuickLogger.Log("Exception terminating Taskbar Buddy: " + ex);
            }

            QuickLogger.Log("Finished terminating Taskbar Buddy.");
        }
    }
}
