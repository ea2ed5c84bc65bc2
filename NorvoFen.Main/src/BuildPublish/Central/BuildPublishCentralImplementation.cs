/*
 * Starts build, publish and page-generation work from the UI. Most entry points pack their
 * arguments and callbacks into an operation-specific client object and wrap it in an
 * OperationItem. They hand that item to the main form's BuildPublishUIController queue and return
 * right after enqueueing. The two configurable variants run synchronously instead. They prepare
 * build (and publish) parameters, show a modal wizard, and invoke the callbacks themselves around
 * it.
 */
namespace NorvoFen.Main.BuildPublish.Central
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using EltaTor.Common.IO;
    using EltaTor.Logging;
    using EltaTor.WinForms.Common;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.BuildPublish.Central.BackgroundImplementations;
    using NorvoFen.Main.BuildPublish.Extended;
    using NorvoFen.Main.BuildPublish.GuiBinding;
    using NorvoFen.Main.BuildPublish.StatusIndicator;
    using NorvoFen.Main.Logging;
    using NorvoFen.RuntimeBusinessLogic.BuildPublish;
    using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
    using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

    public static class BuildPublishCentralImplementation
    {
        /// <summary>
        /// Resolved anew on every access rather than cached, so it uses whatever main form the
        /// application context holds at call time. The explicit cast throws InvalidCastException if
        /// that form is not a MainForm.
        /// </summary>
        private static BuildPublishUIController buildPublishUIController => ((Main.MainWindow.Core.MainForm)MainHost.Instance.ApplicationContext.MainForm).BuildPublishUIController;

        /// <summary>
        /// Queues arbitrary work: actionToPerform receives a Cancelable, and reason goes to the
        /// client constructor. None of the three delegates is invoked here; they are only stored on
        /// the client object.
        /// </summary>
        public static void PerformGenericOperation(string reason, Action<Cancelable> actionToPerform, Action actionBeforeStart, Action<Exception> actionAfterFinished)
        {
            PerformGenericOperationItem clientImpl = new(reason)
            {
                ActionToPerform = actionToPerform,
                ActionBeforeStart = actionBeforeStart,
                ActionAfterFinished = actionAfterFinished,
            };

            OperationItem operationItem = new()
            {
                Client = clientImpl,
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        public static void GeneratePage(WebPage page, StoreInformation storeInformation, bool withResources, Action actionBeforeStart, Action<AfterBuiltInformation> actionAfterFinished)
        {
            // Reads page.Name and page.ID before anything is queued, so a null page throws here
            // and nothing is enqueued.
            LogCentral.Current.Info($"[GeneratePage] Enqueue das Erstellen der Seite '{page.Name}' (ID {page.ID}).");

            // storeInformation and withResources are passed on unchanged on the client object;
            // this method does not interpret them.
            GenerateCurrentPageOperationItem clientImpl = new()
            {
                Page = page,
                StoreInformation = storeInformation,
                WithResources = withResources,
                ActionBeforeStart = actionBeforeStart,
                ActionAfterFinished = actionAfterFinished,
            };

            OperationItem operationItem = new()
            {
                Client = clientImpl,
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        /// <summary>
        /// Same shape as the other queue methods. Only the client type differs, and it selects the
        /// operation; the callbacks are stored, not run.
        /// </summary>
        public static void BuildDirtyShopItems(Action actionBeforeStart, Action<AfterBuiltInformation> actionAfterFinished)
        {
            BuildDirtyShopItemsOperationItem clientImpl = new()
            {
                ActionBeforeStart = actionBeforeStart,
                ActionAfterFinished = actionAfterFinished,
            };

            OperationItem operationItem = new()
            {
                Client = clientImpl,
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        public static void BuildWebsiteSimple(Action actionBeforeStart, Action<AfterBuiltInformation> actionAfterFinished)
        {
            BuildWebsiteSimpleOperationItem clientImpl = new()
            {
                ActionBeforeStart = actionBeforeStart,
                ActionAfterFinished = actionAfterFinished,
            };

            OperationItem operationItem = new()
            {
                Client = clientImpl,
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        /// <summary>
        /// Internal, unlike its siblings; buildParams goes to the client constructor unchanged.
        /// </summary>
        internal static void BuildWebsiteSimpleDeveloperMode(Action actionBeforeStart, Action<AfterBuiltInformation> actionAfterFinished, BuildWebsiteSimpleDeveloperModeOperationItem.BuildParams buildParams)
        {
            BuildWebsiteSimpleDeveloperModeOperationItem clientImpl = new(buildParams)
            {
                ActionBeforeStart = actionBeforeStart,
                ActionAfterFinished = actionAfterFinished,
            };

            OperationItem operationItem = new()
            {
                Client = clientImpl,
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        public static void BuildWebsiteComplete(Action actionBeforeStart, Action<AfterBuiltInformation> actionAfterFinished)
        {
            BuildWebsiteCompleteOperationItem clientImpl = new()
            {
                ActionBeforeStart = actionBeforeStart,
                ActionAfterFinished = actionAfterFinished,
            };

            OperationItem operationItem = new()
            {
                Client = clientImpl,
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        /// <summary>
        /// Build and publish are queued as one OperationItem, so a single pair of callbacks covers
        /// both.
        /// </summary>
        public static void BuildAndPublishWebsiteSimple(Action actionBeforeStart, Action<AfterBuiltInformation> actionAfterFinished)
        {
            BuildAndPublishWebsiteSimpleOperationItem clientImpl = new()
            {
                ActionBeforeStart = actionBeforeStart,
                ActionAfterFinished = actionAfterFinished,
            };

            OperationItem operationItem = new()
            {
                Client = clientImpl,
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        public static void BuildAndPublishWebsiteComplete(Action actionBeforeStart, Action<AfterBuiltInformation> actionAfterFinished)
        {
            BuildAndPublishWebsiteCompleteOperationItem clientImpl = new()
            {
                ActionBeforeStart = actionBeforeStart,
                ActionAfterFinished = actionAfterFinished,
            };

            OperationItem operationItem = new()
            {
                Client = clientImpl,
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        /// <summary>
        /// Bypasses the queue: runs on the caller's thread and blocks until the wizard closes.
        /// actionBeforeStart runs before the wait cursor appears. actionAfterFinished receives
        /// null, since no AfterBuiltInformation is produced here, so callbacks shared with the
        /// queued methods must accept null.
        /// </summary>
        public static void BuildWebsiteConfigurable(Action actionBeforeStart, Action<AfterBuiltInformation> actionAfterFinished)
        {
            actionBeforeStart?.Invoke();

            using (new WaitCursor(MainHost.Instance.ApplicationContext.MainForm))
            {
                // Covers StoreInformation.All and is auto-configured with ProgressGuiMode.None
                // before the wizard receives it, so the form opens with a prefilled setup.
                MainBuildParameterInfo buildParameterInfo = new(MainHost.Instance.Project, StoreInformation.All, false, LogFileManager.ProfilerInfos);
                buildParameterInfo.AutoConfigureForBuild(MainHost.Instance, ProgressGuiMode.None);

                using WizardExtendedBuildPublishWebsiteForm form = new();
                form.Initialize(buildParameterInfo);
                // The form from the using declaration is disposed at the end of this block, before
                // the WaitCursor. The cursor therefore stays until the dialog is gone.
                form.ShowDialog(MainHost.Instance.ApplicationContext.MainForm);
            }

            actionAfterFinished?.Invoke(null);
        }

        public static void BuildAndPublishWebsiteConfigurable(Action actionBeforeStart, Action<AfterBuiltInformation> actionAfterFinished)
        {
            // Same flow as BuildWebsiteConfigurable, except the wizard also receives publish
            // parameters.
            actionBeforeStart?.Invoke();

            using (new WaitCursor(MainHost.Instance.ApplicationContext.MainForm))
            {
                MainBuildParameterInfo buildParameterInfo = new(MainHost.Instance.Project, StoreInformation.All, false, LogFileManager.ProfilerInfos);
                buildParameterInfo.AutoConfigureForBuild(MainHost.Instance, ProgressGuiMode.None);

                // Publishing targets a single StoreInformation for OutputFlavor.LiveSystem, while
                // the build above covers StoreInformation.All. The pre-action is fetched from
                // PublishPreActionHelper each time the wizard is prepared.
                PublishParameterInfo publishParameterInfo = new PublishParameterInfo(MainHost.Instance.Project, new StoreInformation(OutputFlavor.LiveSystem))
                {
                    PreAction = PublishPreActionHelper.GetPreAction(),
                };

                // Configured with ListFillMode.Enabled before Initialize, so both parameter sets
                // are complete when the two-argument overload receives them.
                publishParameterInfo.AutoConfigureForPublish(ListFillMode.Enabled);

                using WizardExtendedBuildPublishWebsiteForm form = new();
                form.Initialize(buildParameterInfo, publishParameterInfo);
                form.ShowDialog(MainHost.Instance.ApplicationContext.MainForm);
            }

            actionAfterFinished?.Invoke(null);
        }
    }
}
