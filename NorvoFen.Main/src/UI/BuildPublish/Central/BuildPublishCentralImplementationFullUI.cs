/*
 * Carries out each build and publish request of the central build/publish entry point by showing a
 * modal dialog over the main form. Every method follows the same order: the before-action, then a
 * wait cursor, then parameter setup, then the dialog, and last the after-action. The simple
 * variants give SimpleBuildPublishForm the parameters plus a separate delegate that holds their
 * auto-configuration. The configurable variants configure the parameters right away and open the
 * wizard form instead. GeneratePage is the only method that passes an error to its after-action.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.BuildPublish.Extended;
using NorvoFen.Main.UI.BuildPublish.GuiBinding;
using NorvoFen.Main.UI.BuildPublish.Simple;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.RuntimeBusinessLogic.BuildPublish;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.Rendering.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Properties;


namespace NorvoFen.Main.UI.BuildPublish.Central
{

    /// <summary>
    /// Implementation how to get your work done with a user interface supervising your tasks
    /// </summary>
    internal class BuildPublishCentralImplementationFullUI : BuildPublishCentralImplementationBase
    {

        public BuildPublishCentralImplementationFullUI(BuildPublishCentral owner)
            : base(owner)
        {
        }


        /// <summary>
        /// Generates one page only.
        /// </summary>
        public override void GeneratePage(WebPage page, OutputInformation outputInformation, BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            // The before-action runs before any cursor or dialog appears, so the caller can
            // prepare while the UI is still untouched.
            SafeCallAction(actionBeforeStart);

            bool runWasErroneous;
            // The wait cursor stays over the main form for as long as the using block lasts, which
            // includes the whole modal dialog.
            using (WaitCursor waitCursor = new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                MainBuildParameterInfo buildParameters = new MainBuildParameterInfo(page.WebProject, outputInformation);
                buildParameters.CheckAndSetVisibilities(CheckAndSetVisibilityMode.PublishWithoutRerenderingPageAsIs, ProgressGuiMode.OutputStream);
                // Setting PageID narrows the job down to this one page instead of the whole
                // project.
                buildParameters.PageID = page.ID; // limits the build to one page
                // This assignment replaces JobsToCopy with the predefined dirty copy jobs. That is
                // why the page's asset jobs are added afterwards and not before: in the other
                // order they would be thrown away.
                buildParameters.JobsToCopy = new RenderEngineParameterInfo(MainHost.Current.WebProject, outputInformation).GetPredefinedDirtyCopyJobs(outputInformation);
                // With non-copy jobs switched off, only the collected copy jobs are processed.
                buildParameters.WantProcessNonCopyJobs = false;
                buildParameters.TreatWarningsAsErrors = false;
                buildParameters.WantClearRenderCache = true;
                buildParameters.JobsToCopy.AddRange(new RenderEngineParameterInfo(MainHost.Current.WebProject, outputInformation).GetReferredAssetJobs(page, outputInformation));

                using (SimpleBuildPublishForm dialog = new SimpleBuildPublishForm())
                {
                    // No configuration delegate is passed because the parameters were fully set up
                    // above.
                    dialog.Initialize(buildParameters);
                    dialog.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                    // Only NotStarted, Success and Warnings count as a clean run. For example, a
                    // Warnings result gives false and the after-action receives null, while any
                    // other result gives true.
                    runWasErroneous = (dialog.Result != BuildResult.NotStarted && dialog.Result != BuildResult.Success && dialog.Result != BuildResult.Warnings);
                }
            }
            
            // On failure the after-action receives a new exception carrying a resource message,
            // without the underlying details. Otherwise it receives null.
            SafeCallAction(actionAfterFinished, runWasErroneous ? new Exception(Resources.BuildPublishCentralImplementationFullUI_GeneratePage_Error_during_rendering_) : null);
        }


        /// <summary>
        /// Builds a website.
        /// </summary>
        public override void BuildWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor waitCursor = new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                using (SimpleBuildPublishForm dialog = new SimpleBuildPublishForm())
                {
                    // The build parameters are created inside the dialog's using block and are
                    // used only by this dialog.
                    MainBuildParameterInfo buildParameters = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Browsable));

                    dialog.Initialize(buildParameters);
                    // The build is configured for OutputStream progress inside a delegate given to
                    // the dialog, not before Initialize. The background operation item uses
                    // Background mode here.
                    dialog.Initialize(delegate
                                      {
                                          buildParameters.AutoConfigureForBuild(ProgressGuiMode.OutputStream);
                                      });
                    dialog.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }

            SafeCallAction(actionAfterFinished);
        }


        /// <summary>
        /// Rebuilds a website completely.
        /// </summary>
        public override void BuildWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor waitCursor = new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                using (SimpleBuildPublishForm dialog = new SimpleBuildPublishForm())
                {
                    MainBuildParameterInfo buildParameters = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Browsable));

                    dialog.Initialize(buildParameters);
                    dialog.Initialize(delegate
                                      {
                                          // This is the only difference from BuildWebsiteSimple:
                                          // the rebuild configuration is used instead of the
                                          // normal build configuration.
                                          buildParameters.AutoConfigureForRebuild(ProgressGuiMode.OutputStream);
                                      });
                    dialog.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }
            
            SafeCallAction(actionAfterFinished);
        }


        /// <summary>
        /// Shows a wizard where you can pick all required settings.
        /// </summary>
        public override void BuildWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor waitCursor = new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                MainBuildParameterInfo buildParameters = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Browsable));
                // The parameters are configured before the wizard receives them, so the wizard
                // opens with these settings already filled in.
                buildParameters.AutoConfigureForBuild(ProgressGuiMode.OutputStream);

                using (WizardExtendedBuildPublishWebsiteForm dialog = new WizardExtendedBuildPublishWebsiteForm())
                {
                    // The wizard receives only build parameters, so no publish step is set up.
                    dialog.Initialize(buildParameters);
                    dialog.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }

            SafeCallAction(actionAfterFinished);
        }


        /// <summary>
        /// Builds a website and puts it to a server immediately. No additional user interface is shown.
        /// </summary>
        public override void BuildAndPublishWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor waitCursor = new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                using (SimpleBuildPublishForm dialog = new SimpleBuildPublishForm())
                {
                    MainBuildParameterInfo buildParameters = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Browsable));
                    // The publish side targets the Deploy flavor, while the build side stays
                    // Browsable.
                    PublishParameterInfo publishParameters = new PublishParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Deploy));

                    // Both parameter sets go to one dialog, so that dialog covers the build step
                    // and the publish step.
                    dialog.Initialize(buildParameters, publishParameters);
                    dialog.Initialize(delegate
                                      {
                                          buildParameters.AutoConfigureForBuild(ProgressGuiMode.OutputStream);
                                          // This has the same configuration as the background
                                          // operation item, except that progress goes to the
                                          // OutputStream mode.
                                          publishParameters.AutoConfigureForPublish(ListFillMode.AutoAppend);
                                      });
                    dialog.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }

            SafeCallAction(actionAfterFinished);
        }


        /// <summary>
        /// Rebuilds the website and puts it to a server immediately. No additional user interface is shown.
        /// </summary>
        public override void BuildAndPublishWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor waitCursor = new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                using (SimpleBuildPublishForm dialog = new SimpleBuildPublishForm())
                {
                    MainBuildParameterInfo buildParameters = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Browsable));
                    PublishParameterInfo publishParameters = new PublishParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Deploy));

                    dialog.Initialize(buildParameters, publishParameters);
                    dialog.Initialize(delegate
                                      {
                                          buildParameters.AutoConfigureForRebuild(ProgressGuiMode.OutputStream);
                                          // The rebuild is paired with a republish, so both steps
                                          // use their full rather than their normal configuration.
                                          publishParameters.AutoConfigureForRepublish(ListFillMode.AutoAppend);
                                      });
                    dialog.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }
            
            SafeCallAction(actionAfterFinished);
        }


        /// <summary>
        /// Builds a website and publishes it to your server. A wizard requiring all adjustments is shown.
        /// </summary>
        public override void BuildAndPublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor waitCursor = new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                MainBuildParameterInfo buildParameters = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Browsable));
                // Both parameter sets are configured right away, the build with OutputStream
                // progress and the publish with AutoAppend, before the wizard receives them.
                buildParameters.AutoConfigureForBuild(ProgressGuiMode.OutputStream);
                PublishParameterInfo publishParameters = new PublishParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Deploy));
                publishParameters.AutoConfigureForPublish(ListFillMode.AutoAppend);

                using (WizardExtendedBuildPublishWebsiteForm dialog = new WizardExtendedBuildPublishWebsiteForm())
                {
                    dialog.Initialize(buildParameters, publishParameters);
                    dialog.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }
            
            SafeCallAction(actionAfterFinished);
        }


        /// <summary>
        /// Just publishes an existing website.
        /// </summary>
        public override void PublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor waitCursor = new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                PublishParameterInfo publishParameters = new PublishParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Deploy));
                // Publishing alone uses RetainFilter, whereas every build-and-publish path uses
                // AutoAppend.
                publishParameters.AutoConfigureForPublish(ListFillMode.RetainFilter);

                using (WizardExtendedBuildPublishWebsiteForm dialog = new WizardExtendedBuildPublishWebsiteForm())
                {
                    // Only publish parameters are passed, so the wizard runs a publish with no
                    // build.
                    dialog.Initialize(publishParameters);
                    dialog.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }
            
            SafeCallAction(actionAfterFinished);
        }

    }

}
