/*
 * Gives the main application its own build parameters, which change only how the page and
 * page-item visibility check is run: the shared static check goes inside a progress window owned
 * by the current host. The constructor hands its arguments straight to the base class.
 */
namespace NorvoFen.Main.UI.BuildPublish.GuiBinding
{
    using System.Windows.Forms;
    using NorvoFen.Main.Code.AppHost;
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using NorvoFen.RuntimeGui.Progress;

    public class MainBuildParameterInfo : BuildParameterInfo
    {
        public MainBuildParameterInfo(WebProject webProject, OutputInformation outputInformation)
            : base(webProject, outputInformation)
        {
        }

        /// <summary>
        /// The delegate captures mgr and visibilityMode and passes them unchanged to the base
        /// class's static check.
        /// </summary>
        protected override void DoAsyncCheckAndSetVisibilities(WebDependencyManager mgr, CheckAndSetVisibilityMode visibilityMode)
        {
            // The using block is empty, so the check starts in the constructor, and the progress
            // object is disposed as soon as the constructor returns.
            using (var it = new BackgroundWorkerLongProgressGui(MainHost.Current,
                delegate { BuildParameterInfo.DoCheckAndSetVisibilities(mgr, visibilityMode); },
                Resources.SR_BuildParameterInfo_CheckAndSetVisibilities_CheckingForInvalidPagesAndPageItemsPleaseWait,
                ProgressCancellationMode.CancelPerButton))
            {
            }
        }
    }
}
