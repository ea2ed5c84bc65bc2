using System;
using EltaTor.Common.IO;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.UserNotify;
using ZetaLongPaths;

namespace NorvoFen.TaskBarBuddy.TimePlanning
{
    /// <summary>
    /// Finds the reminders of a project that are due and that the user was not told of yet.
    /// </summary>
    public sealed class TbbTimePlanningController
    {
        private readonly Cancelable _cancelable;

        public TbbTimePlanningController(Cancelable cancelable)
        {
            _cancelable = cancelable;
        }

        public TimePlanningUserNotifiedModel[] Process(ZlpDirectoryInfo projectFolderPath)
        {
            _cancelable?.CheckThrowCancel();
            return new TimePlanningUserNotifyController(projectFolderPath).GetDueNotNotified(DateTime.Now);
        }
    }
}
