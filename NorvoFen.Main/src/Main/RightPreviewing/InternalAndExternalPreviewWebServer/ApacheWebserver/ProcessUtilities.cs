/*
 * Stops a process together with every process it started, walking the parent-child links that
 * WMI's Win32_Process class reports, and can also read a running process's command line through
 * the same class. Termination is depth-first: each level queries the children of a process ID,
 * recurses into each one, and only then kills the process itself, so descendants always go before
 * their ancestors. A separate recursive helper collects a process and its descendants from a given
 * process list into an output list in the same children-first order.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer.ApacheWebserver {

    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Management;
    using System.Text;

    using EltaTor.Common;
    using EltaTor.Logging;

    #endregion

    public static class ProcessUtilities {

        /// <summary>
        /// For a null or exited process the result is empty. Otherwise it is the main module's file
        /// path and a space, then each CommandLine value WMI returns for that ID followed by a
        /// space. A single match therefore gives "path cmdline " with a trailing space.
        /// </summary>
        public static string GetCommandLine(this Process process) {

            if (process == null || process.HasExited) {
                return string.Empty;
            } else {

                StringBuilder mysb = new StringBuilder(process.MainModule?.FileName ?? string.Empty);
                mysb.Append(" ");

                //Note that we’re using Win32_Process, not the generic Process class.
                ManagementObjectSearcher mo = new ManagementObjectSearcher(string.Format("SELECT CommandLine FROM Win32_Process WHERE ProcessId = {0}", process.Id));

                using (mo) {

                    foreach (ManagementObject o in mo.Get()) {
                        mysb.Append(o["CommandLine"]);
                        mysb.Append(" ");
                    }
                    return mysb.ToString();
                }
            }
        }



        public static void KillProcessTree(this Process root) {
            killProcessAndChildren(root.Id);
        }

        /// <summary>
        /// Example: if PID 100 started 200, and 200 started 300, the kills run in the order 300,
        /// 200, 100. A failed kill is ignored. A failed child query is logged as a warning, and
        /// that process is then not killed. The leaving message is logged even on the early return.
        /// </summary>
        private static void killProcessAndChildren(int pid) {
            LogCentral.Current.Info($"Entering killProcessAndChildren with PID {pid}.");

            try {
                // Cannot close 'system idle process'.
                if (pid <= 0) {
                    return;
                }

                try {
                    DateTime? parentStart = null;
                    try {
                        using (Process parentProc = Process.GetProcessById(pid)) {
                            parentStart = parentProc.StartTime;
                        }
                    } catch (Exception) {
                    }

                    using ManagementObjectSearcher searcher = new($"Select * From Win32_Process Where ParentProcessID={pid}");
                    using ManagementObjectCollection moc = searcher.Get();

                    foreach (ManagementObject mo in moc) {
                        using (mo) {
                            string created = mo["CreationDate"] as string;
                            if (parentStart.HasValue && created != null && ManagementDateTimeConverter.ToDateTime(created) < parentStart.Value) {
                                continue;
                            }
                            killProcessAndChildren(ConvertHelper.ToInt32(mo["ProcessID"]));
                        }
                    }

                    try {
                        LogCentral.Current.Info($"About to kill process {pid}.");
                        Process proc = Process.GetProcessById(pid);

                        proc.Kill();
                    } catch (Exception) {
                    }
                } catch (Exception ex) {
                    LogCentral.Current.Warn(ex, "Fehler beim Beenden des Prozesses.");
                }
            } finally {
                LogCentral.Current.Info($"Leaving killProcessAndChildren with PID {pid}.");
            }
        }

        /// <summary>
        /// Reads the ParentProcessId of the WMI object whose handle is the process ID, and returns
        /// 0 after logging a warning if the lookup fails.
        /// </summary>
        private static int GetParentProcessId(Process p) {

            try {

                ManagementObject mo = new($"win32_process.handle='{p.Id}'");
                mo.Get();

                return Convert.ToInt32(mo["ParentProcessId"]);
            } catch (Exception ex) {
                LogCentral.Current.Warn(ex, "Fehler beim Ermitteln des Parent-Prozesses.");
                return 0;
            }
        }

        /// <summary>
        /// Adds parent only after recursing into every entry of plist whose parent ID equals
        /// parent.Id, so descendants precede ancestors in output. One WMI lookup runs for every
        /// entry of plist at every level.
        /// </summary>
        private static void getProcessAndChildren(Process[] plist, Process parent, List<Process> output, int indent) {
            foreach (Process c in plist) {
                if (GetParentProcessId(c) == parent.Id) {
                    getProcessAndChildren(plist, c, output, indent + 1);
                }
            }

            output.Add(parent);
        }
    }
}
