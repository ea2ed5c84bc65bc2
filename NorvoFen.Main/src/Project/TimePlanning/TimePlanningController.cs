using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeTaskBarBuddy;

namespace NorvoFen.Main.Project.TimePlanning
{
    /// <summary>
    /// Reminders are told by the tray companion, which watches only the projects in its list; a
    /// project is put into that list while none is stored, a stored list (the user's choice in the
    /// web settings or the options) is kept.
    /// </summary>
    internal static class TimePlanningController
    {
        public static void EnsureCorrectlySetUp(WebProject project, IWin32Window owner)
        {
            if (project == null || !project.IsLoaded) return;

            var folder = project.BaseFolderPath.FullName;
            if (!TbbWebProjectHelper.IsProjectListStored && !TbbWebProjectHelper.IsProjectMonitored(folder))
            {
                TbbWebProjectHelper.EnsureProjectMonitored(folder);
            }
        }
    }
}
