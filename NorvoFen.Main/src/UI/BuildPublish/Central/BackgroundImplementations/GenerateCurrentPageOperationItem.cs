/*
 * Builds and publishes only the given page in the background. It sets up build parameters for the
 * page's project and output, and runs the visibility check, which can ask the user about invisible
 * pages. It then limits the work to copy jobs: predefined dirty ones plus the assets the page
 * refers to. Finally it hands everything to the shared Performer.
 */
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.BuildPublish.GuiBinding;
using NorvoFen.RuntimeBusinessLogic.Rendering.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;

namespace NorvoFen.Main.UI.BuildPublish.Central.BackgroundImplementations
{
    internal class GenerateCurrentPageOperationItem : BuildPublishOperationItemBase
    {
        #region Properties

        public WebPage Page { get; set; }
        public OutputInformation OutputInformation { get; set; }

        #endregion

        #region Protected methods

        protected override void Run()
        {
            var mainBuildParameterInfo = new MainBuildParameterInfo(Page.WebProject, OutputInformation);

            #region Adjust visibilities

            ((INonVisualBuildPublishPerformerHost)this).Log(Resources.GenerateCurrentPageOperationItem_Run_Adjusting_visibilities___);
            mainBuildParameterInfo.CheckAndSetVisibilities(
                CheckAndSetVisibilityMode.AskForNoVisiblePages,
                ProgressGuiMode.OuterMarqueeProgress);

            #endregion

            mainBuildParameterInfo.PageID = Page.ID;
            // JobsToCopy is assigned here so that the AddRange below extends this list rather than
            // replacing it; the render cache is cleared and warnings do not fail the build.
            mainBuildParameterInfo.JobsToCopy =
                new RenderEngineParameterInfo(MainHost.Current.WebProject, OutputInformation).
                    GetPredefinedDirtyCopyJobs(OutputInformation);
            mainBuildParameterInfo.WantProcessNonCopyJobs = false;
            mainBuildParameterInfo.TreatWarningsAsErrors = false;
            mainBuildParameterInfo.WantClearRenderCache = true;
            mainBuildParameterInfo.JobsToCopy.AddRange(
                new RenderEngineParameterInfo(MainHost.Current.WebProject, OutputInformation).
                    GetReferredAssetJobs(Page, OutputInformation));

            // Initialize must come before Run, since Run uses the parameters set here.
            Performer.Initialize(mainBuildParameterInfo);
            Performer.Run();
        }

        #endregion
    }
}
