using System.Windows.Forms;
using NorvoFen.Main.DynamicModules;
using NorvoFen.Main.Logging;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.App
{
    /// <summary>
    /// Profiling of the scripts the builds run: on while the main window is shown and the user
    /// switched it on (options, logging page); off while the log files are sent. The profiler
    /// itself is a downloadable program module.
    /// </summary>
    internal static class ProfilingManager
    {
        public const string ProfilingModuleName = "profiling";

        private static bool _isRunning;

        public static void Start()
        {
            if (!_isRunning && LogFileManager.IsProfilingActivated)
            {
                LogFileManager.ProfilerInfos.UseProfiler = true;
                _isRunning = true;
            }
        }

        /// <summary>Stops profiling; tells whether it was running (so it can be started again afterwards).</summary>
        public static bool Stop()
        {
            bool wasRunning = _isRunning;
            if (wasRunning)
            {
                LogFileManager.ProfilerInfos.UseProfiler = false;
                _isRunning = false;
            }
            return wasRunning;
        }

        /// <summary>Downloads the profiling module when it is missing or outdated, with a progress window.</summary>
        public static void CheckDownloadProfilingModule(IWin32Window owner)
        {
            var parameters = new BackgroundWorkerLongProgressGuiParameters
            {
                OwnerForm = owner,
                Worker = (sender, e) => DynamicModulesManager.CheckAndDownloadModule(ProfilingModuleName, ((BackgroundWorkerLongProgress)sender).GetCancelable()),
                CancellationMode = ProgressCancellationMode.CancelAsync,
                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay
            };
            using (new BackgroundWorkerLongProgressGui(parameters))
            {
            }
        }
    }
}
