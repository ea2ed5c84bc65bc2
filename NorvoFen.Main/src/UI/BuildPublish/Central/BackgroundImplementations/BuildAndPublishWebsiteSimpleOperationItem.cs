/*
 * Runs a combined build and publish of the current web project in the background, with no dialog.
 * A browsable build and a deploy publish are each described by their own parameter object. Both
 * are handed to the shared Performer together with a configuration step, and then the Performer is
 * started.
 */
using NorvoFen.Main.UI.BuildPublish.GuiBinding;
using NorvoFen.Main.UI.BuildPublish.Simple;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.BuildPublish;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;


namespace NorvoFen.Main.UI.BuildPublish.Central.BackgroundImplementations
{

    /// <summary>
    /// Implementation how to get your work done in background
    /// </summary>
    internal class BuildAndPublishWebsiteSimpleOperationItem : BuildPublishOperationItemBase
    {
    
        #region Ausführung
        /// <summary>
        /// Ausführung einer Operation.
        /// </summary>
        protected override void Run()
        {
            // Build output uses the Browsable flavor and publish output uses the Deploy flavor, so
            // each step works on its own output variant of the same project.
            MainBuildParameterInfo buildParameters = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Browsable));
            PublishParameterInfo publishParameters = new PublishParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Deploy));

            this.Performer.Initialize(buildParameters, publishParameters);
            // The auto-configuration is wrapped in a delegate handed to the Performer rather than
            // applied here. Background progress mode is what separates this from the dialog-based
            // variant.
            this.Performer.Initialize(delegate
                                      {
                                          buildParameters.AutoConfigureForBuild(ProgressGuiMode.Background);
                                          publishParameters.AutoConfigureForPublish(ListFillMode.AutoAppend);
                                      });
            // Run comes last because both Initialize calls must have supplied the parameters and
            // the configuration step first.
            this.Performer.Run();
        }

        #endregion

    }
}
