/*
 * Adapts the base build parameters for scheduler runs by routing the asynchronous visibility hook
 * to the synchronous check.
 */
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;

namespace NorvoFen.Scheduler.Code.App
{
    internal class SchedulerBuildParameterInfo : BuildParameterInfo
    {
        /// <summary>
        /// The third base argument is always null, since this constructor takes no value for it.
        /// </summary>
        public SchedulerBuildParameterInfo(RuntimeBusinessLogic.Webbing.Projects.WebProject webProject, RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation storeInformation) : base(webProject, storeInformation, null)
        {
        }

        protected override void DoAsyncCheckAndSetVisibilities(RuntimeBusinessLogic.Webbing.Dependencies.WebDependencyManager mgr, CheckAndSetVisibilityMode visibilityMode)
        {
            // Because this calls the synchronous method, visibilities are set before the override
            // returns.
            DoCheckAndSetVisibilities(mgr, visibilityMode);
        }
    }
}
