using System.Collections.Generic;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.General;

namespace NorvoFen.Main.Project.TimePlanning
{
    /// <summary>
    /// The lines of the time planning overview for the open project.
    /// </summary>
    internal static class TimePlanningOverviewViewController
    {
        public static IEnumerable<TimePlanningGeneralItemViewModel> GetAll()
        {
            var project = MainHost.Instance.Project;
            return project == null || !project.IsLoaded
                ? new TimePlanningGeneralItemViewModel[0]
                : new TimePlanningGeneralController(project).GetAll();
        }
    }
}
