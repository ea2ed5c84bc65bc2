/*
 * Runs a build of the current web project with web-designer output as a background operation. It
 * hands the build parameters to the shared Performer, then an action that configures them for a
 * build in the current progress mode, and then starts it.
 */
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.BuildPublish.GuiBinding;
using NorvoFen.Main.UI.BuildPublish.Simple;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

namespace NorvoFen.Main.UI.BuildPublish.Central.BackgroundImplementations
{
    internal class BuildWebsiteSimpleOperationItem : BuildPublishOperationItemBase
    {
        protected override void Run()
        {
            var buildParameters = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.WebDesigner));
            Performer.Initialize(buildParameters);
            Performer.Initialize(new SimpleBuildPublishAction(() => buildParameters.AutoConfigureForBuild(ProgressGuiMode.Current)));
            Performer.Run();
        }
    }
}
