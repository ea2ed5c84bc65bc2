/*
 * Runs the inherited visibility check for a build on a background worker behind a progress window,
 * instead of on the calling thread. The constructor only forwards its arguments to
 * BuildParameterInfo. The async override wraps DoCheckAndSetVisibilities in worker parameters and
 * hands them to the progress GUI.
 */
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

namespace NorvoFen.Main.BuildPublish.GuiBinding;

public class MainBuildParameterInfo : BuildParameterInfo
{
    public MainBuildParameterInfo(
        WebProject webProject,
        StoreInformation storeInformation,
        bool isRebuild,
        ProfilerInfos? useProfiler) : base(webProject, storeInformation, isRebuild, useProfiler)
    {
    }

    protected override void DoAsyncCheckAndSetVisibilities(
        WebDependencyManager? mgr,
        CheckAndSetVisibilityMode visibilityMode)
    {
        // Cancellation is denied, so the user cannot stop the check partway through.
        var parameters = new BackgroundWorkerLongProgressGuiParameters
        {
            Worker = (_, _) => 
            {
                DoCheckAndSetVisibilities(mgr, visibilityMode);
            },
            Text = Resources.CheckingForInvalidPages,
            CancellationMode = ProgressCancellationMode.Deny
        };

        using (_ = new BackgroundWorkerLongProgressGui(parameters))
        {
        }
    }
}
