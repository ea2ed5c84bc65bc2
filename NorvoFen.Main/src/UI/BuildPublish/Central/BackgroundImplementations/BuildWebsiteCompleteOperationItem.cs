/*
 * Builds the host's current web project as website output. It creates parameters for that project,
 * passes them to Performer, then passes an action, and only then calls Run.
 */
namespace NorvoFen.Main.UI.BuildPublish.Central.BackgroundImplementations
{
    internal class BuildWebsiteCompleteOperationItem : BuildPublishOperationItemBase
    {        
        protected override void Run()
        {
            NorvoFen.Main.UI.BuildPublish.GuiBinding.MainBuildParameterInfo buildParameters = new NorvoFen.Main.UI.BuildPublish.GuiBinding.MainBuildParameterInfo(NorvoFen.Main.Code.AppHost.MainHost.Current.WebProject, new NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation(NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.OutputFlavor.NorvoFenWebsite));
            Performer.Initialize(buildParameters);
            // The lambda captures buildParameters, so the rebuild setup in build dialog mode acts
            // on the same instance given to Performer on the line above.
            Performer.Initialize(new NorvoFen.Main.UI.BuildPublish.Simple.SimpleBuildPublishAction(() => buildParameters.AutoConfigureForRebuild(NorvoFen.RuntimeBusinessLogic.BuildPublish.Build.ProgressGuiMode.BuildDialog))
            );
            Performer.Run();
        }
    }
}
