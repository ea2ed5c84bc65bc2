/*
 * Queues the cleanup of a project's old recycle-bin entries on the thread pool and returns at
 * once.
 */
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;

namespace NorvoFen.Main.Recycler
{
    static class MainRecyclerController
    {
        public static void CleanupOldEntries(WebProject project)
        {
            ThreadPoolManager.Instance.QueueWorkItem("Cleaning old recycler items.", (ThreadQueueWorkItemCallbackParameters a) =>
            {
                // Each queued run gets its own controller for the project it captured.
                var ctrl = new RecyclerAutoCleanupController(project);
                ctrl.CleanupOldEntries();
            });
        }
    }
}
