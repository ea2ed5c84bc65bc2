/*
 * Build parameters for scheduler runs. Parameters pass unchanged to the base class, and the
 * asynchronous visibility check is replaced by the synchronous one.
 */
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.InputOutputContexts;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

namespace NorvoFen.Scheduler.App
{
	class SchedulerBuildParameterInfo : BuildParameterInfo
	{
		public SchedulerBuildParameterInfo(
			WebProject webProject,
			StoreInformation storeInformation,
			bool isRebuild,
			ProfilerInfos useProfiler,
			IRenderingInputOutputContexts inputOutputContexts = null)
			: base(webProject, storeInformation, isRebuild, useProfiler, inputOutputContexts)
		{
		}

		protected override void DoAsyncCheckAndSetVisibilities(
			WebDependencyManager mgr,
			CheckAndSetVisibilityMode visibilityMode)
		{
			// The check runs on the calling thread and finishes before this method returns.
			DoCheckAndSetVisibilities(mgr, visibilityMode);
		}
	}
}
