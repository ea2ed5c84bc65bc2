/*
 * Starts build, publish and page-generation requests for the main window. The fixed Simple and
 * Complete variants and GeneratePage wrap their request and callbacks in an OperationItem and hand
 * it to the main form's BuildPublishUIController queue, returning without running it. The
 * Configurable variants work synchronously instead. They call the before-action, prepare parameter
 * objects under a wait cursor, show the extended wizard modally, and call the after-action once
 * the wizard closes.
 */
#region  ================== Namespaces ==================

using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.Main.BuildPublish.Extended;
using NorvoFen.Main.BuildPublish.GuiBinding;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central.BackgroundImplementations;
using NorvoFen.RuntimeBusinessLogic.BuildPublish;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

#endregion

namespace NorvoFen.Main.BuildPublish.Central
{
    internal class BuildPublishCentralImplementationBackground : BuildPublishCentralImplementationBase
    {
        /// <summary>
        /// Only hands the owner to the base class; this class keeps no state of its own.
        /// </summary>
        public BuildPublishCentralImplementationBackground(BuildPublishCentral owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Looked up again on each access, so the application's main form must exist and be a
        /// MainForm when an operation is queued; otherwise the cast or the member access throws.
        /// </summary>
        private static BuildPublishUIController buildPublishUIController
        {
            get { return ((MainForm)MainHost.Current.ApplicationContext.MainForm).BuildPublishUIController; }
        }

        /// <summary>
        /// The only queued variant that carries a specific page and store information. The
        /// callbacks are not invoked here but travel inside the queued client, so when they run
        /// depends on the queue.
        /// </summary>
        public override void GeneratePage(WebPage page, StoreInformation storeInformation, BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            buildPublishUIController.EnqueueOperation(
                new OperationItem
                    {
                        Client = new GenerateCurrentPageOperationItem
                                     {
                                         Page = page,
                                         StoreInformation = storeInformation,
                                         ActionBeforeStart = actionBeforeStart,
                                         ActionAfterFinished = actionAfterFinished
                                     }
                    }
                );
        }

        /// <summary>
        /// This method and the three below differ only in the client type they enqueue: build-only
        /// or build-and-publish, each as simple or complete.
        /// </summary>
        public override void BuildWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            buildPublishUIController.EnqueueOperation(
                new OperationItem
                    {
                        Client = new BuildWebsiteSimpleOperationItem
                                     {
                                         ActionBeforeStart = actionBeforeStart,
                                         ActionAfterFinished = actionAfterFinished
                                     }
                    }
                );
        }

        public override void BuildWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            buildPublishUIController.EnqueueOperation(
                new OperationItem
                    {
                        Client = new BuildWebsiteCompleteOperationItem
                                     {
                                         ActionBeforeStart = actionBeforeStart,
                                         ActionAfterFinished = actionAfterFinished
                                     }
                    }
                );
        }

        public override void BuildAndPublishWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            buildPublishUIController.EnqueueOperation(
                new OperationItem
                    {
                        Client = new BuildAndPublishWebsiteSimpleOperationItem
                                     {
                                         ActionBeforeStart = actionBeforeStart,
                                         ActionAfterFinished = actionAfterFinished
                                     }
                    }
                );
        }

        public override void BuildAndPublishWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            buildPublishUIController.EnqueueOperation(
                new OperationItem
                    {
                        Client = new BuildAndPublishWebsiteCompleteOperationItem
                                     {
                                         ActionBeforeStart = actionBeforeStart,
                                         ActionAfterFinished = actionAfterFinished
                                     }
                    }
                );
        }

        /// <summary>
        /// Unlike the queued variants, this blocks the caller until the wizard closes, because
        /// ShowDialog does not return earlier.
        /// </summary>
        public override void BuildWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);
            // The wait cursor's scope includes the modal dialog, so it is disposed only after the
            // wizard closes.
            using (new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                var parameterInfo = new MainBuildParameterInfo(MainHost.Current.WebProject,
                                                               new StoreInformation(OutputFlavor.WebSite));
                // The empty array is passed as the list of original file operation types, so no
                // such types are supplied to the auto-configuration.
                parameterInfo.AutoConfigureForBuild(ProgressGuiMode.Enabled, new FileOperationOriginalType[0]);

                using (var form = new WizardExtendedBuildPublishWebsiteForm())
                {
                    // The single-argument overload receives build parameters only; the
                    // publish-only method below passes publish parameters to an overload of the
                    // same arity.
                    form.Initialize(parameterInfo);
                    form.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }
            // The after-action is called with null whatever the user did in the wizard, so it
            // cannot learn the outcome from this argument.
            SafeCallAction(actionAfterFinished, null);
        }

        public override void BuildAndPublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);
            using (new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                var parameterInfo = new MainBuildParameterInfo(MainHost.Current.WebProject,
                                                               new StoreInformation(OutputFlavor.WebSite));
                parameterInfo.AutoConfigureForBuild(ProgressGuiMode.Enabled, new FileOperationOriginalType[0]);

                // Build parameters target OutputFlavor.WebSite while publish parameters target
                // OutputFlavor.Local. The publish list is filled from what the last build
                // processed, which ties it to the build configured just above.
                var publishInfo = new PublishParameterInfo(MainHost.Current.WebProject, new StoreInformation(OutputFlavor.Local));
                publishInfo.AutoConfigureForPublish(ListFillMode.FromBuildLastProcessed);

                using (var form = new WizardExtendedBuildPublishWebsiteForm())
                {
                    // Passing both objects lets the wizard drive a build followed by a publish.
                    form.Initialize(parameterInfo, publishInfo);
                    form.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }
            SafeCallAction(actionAfterFinished, null);
        }

        public override void PublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);
            using (new WaitCursor(MainHost.Current.ApplicationContext.MainForm))
            {
                var publishInfo = new PublishParameterInfo(MainHost.Current.WebProject, new StoreInformation(OutputFlavor.Local));
                // With no preceding build here, the publish list starts empty instead of being
                // filled from the last build.
                publishInfo.AutoConfigureForPublish(ListFillMode.Empty);
                using (var form = new WizardExtendedBuildPublishWebsiteForm())
                {
                    form.Initialize(publishInfo);
                    form.ShowDialog(MainHost.Current.ApplicationContext.MainForm);
                }
            }
            // As in the other configurable methods, the after-action runs only after the dialog
            // and the wait cursor have both been disposed.
            SafeCallAction(actionAfterFinished, null);
        }
    }
}
