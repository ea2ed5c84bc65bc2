/*
 * Prepares a full rebuild and republish of the current web project as one background operation,
 * with browsable output for the build and deploy output for the publish. Run gives both parameter
 * objects to the shared Performer, then gives it an action that configures them, and finally
 * starts it.
 */
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.BuildPublish.GuiBinding;
using NorvoFen.Main.UI.BuildPublish.Simple;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

namespace NorvoFen.Main.UI.BuildPublish.Central.BackgroundImplementations
{
    internal class BuildAndPublishWebsiteCompleteOperationItem : BuildPublishOperationItemBase
    {
        protected override void Run()
        {
            var buildParameters = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Browsable));
            var publishParameters = new PublishParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Deploy));
            Performer.Initialize(buildParameters, publishParameters);
            // The action captures the same two parameter objects passed to Performer just above,
            // so its configuration changes exactly those instances.
            Performer.Initialize(new SimpleBuildPublishAction(() =>
                                                             {
                                                                buildParameters.AutoConfigureForRebuild(ProgressGuiMode.Current);
                                                                publishParameters.AutoConfigureForRepublish(ListFillMode.PublishedAndPending);
                                                             }));
            Performer.Run();
        }
    }
}
