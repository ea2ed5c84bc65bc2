using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Preview;

namespace NorvoFen.TaskBarBuddy.AppHost
{
    public sealed partial class TaskBarBuddyHost
    {
        /// <summary>
        /// The name of a process; null for one that ended since the list of processes was taken
        /// (reading its name then throws). Mono lists another process that runs a managed program
        /// as "mono"/"mono-sgen" (while a process sees itself under its program's name): there the
        /// program is taken from the process's command line.
        /// </summary>
        private static string safeGetProcessName(System.Diagnostics.Process process)
        {
            try
            {
                var name = process.ProcessName;
                var commandLineFile = "/proc/" + process.Id + "/cmdline";
                if (name.StartsWith("mono", System.StringComparison.OrdinalIgnoreCase) && System.IO.File.Exists(commandLineFile))
                {
                    var program = System.IO.File.ReadAllText(commandLineFile).Split('\0')
                        .Skip(1).FirstOrDefault(a => a.EndsWith(".exe", System.StringComparison.OrdinalIgnoreCase));
                    if (program != null)
                    {
                        return System.IO.Path.GetFileNameWithoutExtension(program);
                    }
                }
                return name;
            }
            catch (System.Exception x) when (x is System.InvalidOperationException || x is System.IO.IOException || x is System.UnauthorizedAccessException)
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
