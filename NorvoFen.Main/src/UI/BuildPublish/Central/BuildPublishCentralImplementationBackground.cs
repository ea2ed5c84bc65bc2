namespace NorvoFen.Main.UI.BuildPublish.Central
{
    using System;

    using NorvoFen.Main.Code;
    using NorvoFen.Main.Code.AppHost;
    using Zeta.EnterpriseLibrary.Windows.Common;
    using NorvoFen.Main.UI.BuildPublish.Extended;
    using NorvoFen.Main.UI.BuildPublish.GuiBinding;
    using BuildPublishCentralImplementationBackgroundV11 = global::NorvoFen.Main.UI.BuildPublish.Central.BackgroundImplementations;
    using NorvoFen.Main.UI.BuildPublish.StatusIndicator;
    using NorvoFen.Main.UI.Main.MainWindow;
    using NorvoFen.RuntimeBusinessLogic.BuildPublish;
    using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
    using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

    /// <summary>
    /// Implements the build/publish-operations in 'background'-mode.
    /// 
    /// Uses the 'OperationItem'-class and the 'BuildPublishUIController' to queue the operations.
    /// </summary>
    internal class BuildPublishCentralImplementationBackground : BuildPublishCentralImplementationBase
    {
        /// <summary>
        /// Main initialization.
        /// </summary>
        /// <param name="owner"></param>
        public BuildPublishCentralImplementationBackground(BuildPublishCentral owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Gets the 'BuildPublishUIController' of the main form.
        /// </summary>
        private static BuildPublishUIController buildPublishUIController
        {
            get
            {
                MainForm hostForm = (MainForm)NorvoFen.Main.Code.AppHost.MainHost.Current.ApplicationContext.MainForm;
                return hostForm.BuildPublishUIController;
            }
        }

        /// <summary>
        /// Generates the given page (see parameters).
        /// </summary>
        /// <param name="page"></param>
        /// <param name="outputInformation"></param>
        /// <param name="actionBeforeStart"></param>
        /// <param name="actionAfterFinished"></param>
        public override void GeneratePage(WebPage page, OutputInformation outputInformation, BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            OperationItem operationItem = new OperationItem
            {
                Client = new BuildPublishCentralImplementationBackgroundV11.GenerateCurrentPageOperationItem()
                {
                    Page = page,
                    OutputInformation = outputInformation,
                    ActionBeforeStart = actionBeforeStart,
                    ActionAfterFinished = actionAfterFinished,
                }
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        /// <summary>
        /// Simple 'Build Website'-operation.
        /// </summary>
        /// <param name="actionBeforeStart" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+BeforeBuildPublishAction">
        ///     <para>
        /// Action which is called BEFORE 'Build' is done.
        /// </para>
        /// </param>
        /// <param name="actionAfterFinished" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+AfterBuildPublishAction">
        ///     <para>
        /// Action which is called AFTER 'Build' is done.
        /// </para>
        /// </param>
        public override void BuildWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            OperationItem operationItem = new OperationItem
            {
                Client = new BuildPublishCentralImplementationBackgroundV11.BuildWebsiteSimpleOperationItem()
                {
                    ActionBeforeStart = actionBeforeStart,
                    ActionAfterFinished = actionAfterFinished,
                }
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        /// <summary>
        /// Complete 'Build Website'-operation.
        /// </summary>
        /// <param name="actionBeforeStart" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+BeforeBuildPublishAction">
        ///     <para>
        /// Action which is called BEFORE 'Build' is done.
        /// </para>
        /// </param>
        /// <param name="actionAfterFinished" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+AfterBuildPublishAction">
        ///     <para>
        /// Action which is called AFTER 'Build' is done.
        /// </para>
        /// </param>
        public override void BuildWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            OperationItem operationItem = new OperationItem
            {
                Client = new BuildPublishCentralImplementationBackgroundV11.BuildWebsiteCompleteOperationItem()
                {
                    ActionBeforeStart = actionBeforeStart,
                    ActionAfterFinished = actionAfterFinished,
                }
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        /// <summary>
        /// Simple 'Build And Publish Website'-operation.
        /// </summary>
        /// <param name="actionBeforeStart" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+BeforeBuildPublishAction">
        ///     <para>
        /// Action which is called BEFORE 'Build' is done.
        /// </para>
        /// </param>
        /// <param name="actionAfterFinished" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+AfterBuildPublishAction">
        ///     <para>
        /// Action which is called AFTER 'Build' is done.
        /// </para>
        /// </param>
        public override void BuildAndPublishWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            OperationItem operationItem = new OperationItem
            {
                Client = new BuildPublishCentralImplementationBackgroundV11.BuildAndPublishWebsiteSimpleOperationItem()
                {
                    ActionBeforeStart = actionBeforeStart,
                    ActionAfterFinished = actionAfterFinished,
                }
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }

        /// <summary>
        /// Complete 'Build And Publish Website'-operation.
        /// </summary>
        /// <param name="actionBeforeStart" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+BeforeBuildPublishAction">
        ///     <para>
        /// Action which is called BEFORE 'Build' is done.
        /// </para>
        /// </param>
        /// <param name="actionAfterFinished" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+AfterBuildPublishAction">
        ///     <para>
        /// Action which is called AFTER 'Build' is done.
        /// </para>
        /// </param>
        public override void BuildAndPublishWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            OperationItem operationItem = new OperationItem
            {
                Client = new BuildPublishCentralImplementationBackgroundV11.BuildAndPublishWebsiteCompleteOperationItem()
                {
                    ActionBeforeStart = actionBeforeStart,
                    ActionAfterFinished = actionAfterFinished,
                }
            };

            buildPublishUIController.EnqueueOperation(operationItem);
        }


        /// <summary>
        /// Configurable 'Build Website'-operation.
        /// </summary>
        /// <param name="actionBeforeStart" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+BeforeBuildPublishAction">
        ///     <para>
        /// Action which is called BEFORE 'Build' is done.
        /// </para>
        /// </param>
        /// <param name="actionAfterFinished" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+AfterBuildPublishAction">
        ///     <para>
        /// Action which is called AFTER 'Build' is done.
        /// </para>
        /// </param>
        public override void BuildWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor wc = new WaitCursor(NorvoFen.Main.Code.AppHost.MainHost.Current.ApplicationContext.MainForm))
            {
                MainBuildParameterInfo buildParameterInfo = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Website));
                buildParameterInfo.AutoConfigureForBuild();

                using (WizardExtendedBuildPublishWebsiteForm configureBuildDialogForm = new WizardExtendedBuildPublishWebsiteForm())
                {
                    configureBuildDialogForm.Initialize(buildParameterInfo);
                    configureBuildDialogForm.ShowDialog(NorvoFen.Main.Code.AppHost.MainHost.Current.ApplicationContext.MainForm);
                }

            }

            SafeCallAction(actionAfterFinished, (Exception)null);
        }

        /// <summary>
        /// Configurable 'Build And Publish Website'-operation.
        /// </summary>
        /// <param name="actionBeforeStart" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+BeforeBuildPublishAction">
        ///     <para>
        /// Action which is called BEFORE 'Build' is done.
        /// </para>
        /// </param>
        /// <param name="actionAfterFinished" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+AfterBuildPublishAction">
        ///     <para>
        /// Action which is called AFTER 'Build' is done.
        /// </para>
        /// </param>
        public override void BuildAndPublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor wc = new WaitCursor(NorvoFen.Main.Code.AppHost.MainHost.Current.ApplicationContext.MainForm))
            {
                MainBuildParameterInfo buildParameterInfo = new MainBuildParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.Website));
                buildParameterInfo.AutoConfigureForBuild();

                PublishParameterInfo publishParameterInfo = new PublishParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.FileSystem));
                publishParameterInfo.AutoConfigureForPublish(ListFillMode.GenerateNew);

                using (WizardExtendedBuildPublishWebsiteForm configureBuildPublishDialogForm = new WizardExtendedBuildPublishWebsiteForm())
                {
                    configureBuildPublishDialogForm.Initialize(buildParameterInfo, publishParameterInfo);
                    configureBuildPublishDialogForm.ShowDialog(NorvoFen.Main.Code.AppHost.MainHost.Current.ApplicationContext.MainForm);
                }

            }

            SafeCallAction(actionAfterFinished, (Exception)null);
        }

        
        /// <summary>
        /// Configurable 'Publish Website'-operation.
        /// </summary>
        /// <param name="actionBeforeStart" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+BeforeBuildPublishAction">
        ///     <para>
        /// Action which is called BEFORE 'Publish' is done.
        /// </para>
        /// </param>
        /// <param name="actionAfterFinished" type="NorvoFen.Main.UI.BuildPublish.Central.BuildPublishCentralImplementationBase+AfterBuildPublishAction">
        ///     <para>
        /// Action which is called AFTER 'Publish' is done.
        /// </para>
        /// </param>
        public override void PublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished)
        {
            SafeCallAction(actionBeforeStart);

            using (WaitCursor wc = new WaitCursor(NorvoFen.Main.Code.AppHost.MainHost.Current.ApplicationContext.MainForm))
            {
                PublishParameterInfo publishParameterInfo = new PublishParameterInfo(MainHost.Current.WebProject, new OutputInformation(OutputFlavor.FileSystem));
                publishParameterInfo.AutoConfigureForPublish();

                using (WizardExtendedBuildPublishWebsiteForm configureBuildPublishDialogForm = new WizardExtendedBuildPublishWebsiteForm())
                {
                    configureBuildPublishDialogForm.Initialize(publishParameterInfo);
                    configureBuildPublishDialogForm.ShowDialog(NorvoFen.Main.Code.AppHost.MainHost.Current.ApplicationContext.MainForm);
                }
            }

            SafeCallAction(actionAfterFinished, (Exception)null);
        }
    }
}
