using NorvoFen.RuntimeBusinessLogic.Preview;

namespace NorvoFen.TaskBarBuddy.AppHost
{
    public sealed partial class TaskBarBuddyHost
    {
        /// <summary>The program name of a process, also under mono; null for one that ended since the list of processes was taken.</summary>
        private static string safeGetProcessName(System.Diagnostics.Process process) => NorvoFen.RuntimeTaskBarBuddy.TbbProcessHelper.GetProgramName(process);

        string IPreviewOutputWebServerEnvironment.ExternalPreviewBaseFullRootAbsoluteUrl
        {
            get
            {
                return "http://127.0.0.1:12345/";
            }
        }
    }
}
