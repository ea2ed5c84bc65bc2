using NorvoFen.RuntimeBusinessLogic.Preview;

namespace NorvoFen.TaskBarBuddy.AppHost
{
    public sealed partial class TaskBarBuddyHost
    {
        /// <summary>
        /// The name of a process; null for one that ended since the list of processes was taken
        /// (reading its name then throws).
        /// </summary>
        private static string safeGetProcessName(System.Diagnostics.Process process)
        {
            try
            {
                return process.ProcessName;
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
        }

        string IPreviewOutputWebServerEnvironment.ExternalPreviewBaseFullRootAbsoluteUrl
        {
            get
            {
                return "http://127.0.0.1:12345/";
            }
        }
    }
}
