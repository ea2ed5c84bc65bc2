/*
 * Defines the concrete background items the build/publish queue runs: whole-site builds,
 * build-plus-publish runs, a developer-mode build of chosen pages, and a build of the current
 * page. Each item's Run reads the current project from MainHost and builds a
 * MainBuildParameterInfo, plus a PublishParameterInfo for publish items. It hands these to its
 * Performer, supplies a configuration delegate and a completion delegate where used, then calls
 * Performer.Run. The items return fixed unique IDs and disallow duplicates in the queue. Only the
 * current-page item varies its ID, by page, flavor and resource flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.GuiBinding;
using NorvoFen.Main.Layout.DeveloperMode;
using NorvoFen.Main.Logging;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBusinessLogic.BuildPublish;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

#pragma warning disable 612

namespace NorvoFen.Main.BuildPublish.Central.BackgroundImplementations
{

    /// <summary>
    /// Uses the same parameters and steps as BuildWebsiteSimpleOperationItem. Only the ID, the
    /// Reason and the UI delay (None instead of Short) differ.
    /// </summary>
    internal class BuildDirtyShopItemsOperationItem : Base.BuildOrPublishOperationItemBase
    {
        protected override string GetUniqueContentID() => "build-dirty-shop-items";
        protected override bool AllowDuplicatesInQueue => false;
        public override UIDelay AllowProgressUIDelayed => UIDelay.None;
        public override string Reason => "Dirty Shop-Items erstellen.";

        protected override void Run()
        {
            var project = MainHost.Instance.Project;
            // The project's rebuild-all flag, fetched through the companion's GetAndReset call, is
            // the rebuild argument. The complete-build items pass true there instead.
            var buildParameters = new MainBuildParameterInfo(project, StoreInformation.All, new RebuildCompanion(project).GetAndResetNextBuildHasRebuildAllFlag(), LogFileManager.ProfilerInfos);

            Performer.Initialize(buildParameters, null, null);
            // The first delegate configures the parameters for a normal build. The second reloads
            // external browsers and sends projectBuilt for the project.
            Performer.Initialize(() => buildParameters.AutoConfigureForBuild(MainHost.Instance, ProgressGuiMode.Complete), () =>
            {
                DeveloperModeMainManager.Instance.TriggerExternalBrowsersToReload();
                WebNotificationsController.Instance.AsyncNotifyEvent("projectBuilt", project);
            });
            this.Performer.Run();
        }

    }

    internal static class PublishPreActionHelper
    {

        public static Action<WebProject> GetPreAction()
        {
            return project =>
            {
            };
        }
    }

    internal class BuildWebsiteSimpleDeveloperModeOperationItem : Base.BuildOrPublishOperationItemBase
    {
        private readonly BuildParams _buildParams;

        protected override string GetUniqueContentID() => "build-website-simple-developermode";
        protected override bool AllowDuplicatesInQueue => false;

        public override UIDelay AllowProgressUIDelayed => UIDelay.None;

        public override string Reason => "Website erstellen (Entwicklermodus).";

        public BuildWebsiteSimpleDeveloperModeOperationItem(BuildParams buildParams)
        {
            _buildParams = buildParams;
        }

        protected override void Run()
        {
            var project = MainHost.Instance.Project;
            // Only the flavor chosen in BuildParams is stored, Internet unless the caller changed
            // it. The other whole-site builds use StoreInformation.All.
            var buildParameters = new MainBuildParameterInfo(project, new StoreInformation(_buildParams.OutputFlavor), new RebuildCompanion(project).GetAndResetNextBuildHasRebuildAllFlag(), LogFileManager.ProfilerInfos);

            Performer.Initialize(buildParameters, null, null);
            Performer.Initialize(() =>
            {
                buildParameters.AutoConfigureForDeveloperModeBuild(MainHost.Instance, ProgressGuiMode.Complete);
                // Template jobs are added only on request; the default false leaves them out.
                if (_buildParams.CopyAllTemplateJobs)
                {
                    buildParameters.AddAllTemplateJobs(MainHost.Instance);
                }
                // The requested page IDs are appended to the parameters' list; an empty
                // PageIDsToBuild adds none.
                buildParameters.PageIDs.AddRange(_buildParams.PageIDsToBuild);
            }, () =>
            {
                DeveloperModeMainManager.Instance.TriggerExternalBrowsersToReload();
                WebNotificationsController.Instance.AsyncNotifyEvent("projectBuilt", project);
            });
            this.Performer.Run();
        }

        /// <summary>
        /// Caller-filled options for the developer-mode build. PageIDsToBuild is created empty and
        /// can be filled but not replaced.
        /// </summary>
        public class BuildParams
        {
            public Action<Exception> AdditionalActionAfterFinished { get; set; }
            public List<int> PageIDsToBuild { get; }
            public bool CopyAllTemplateJobs { get; set; }
            public OutputFlavor OutputFlavor { get; set; }

            public BuildParams()
            {
                PageIDsToBuild = new List<int>();
                OutputFlavor = OutputFlavor.Internet;
            }

        }

    }

    internal static class MainBuildParameterInfoDeveloperModeExtensions
    {

        /// <summary>
        /// Sets the copy-job and non-copy-job processing flags of the parameters to true.
        /// </summary>
        public static void AutoConfigureForDeveloperModeBuild(this MainBuildParameterInfo bpi, IGlobalFolderEnvironment globalFolderEnvironment, ProgressGuiMode progressGuiMode,
                                                             params FileOperationOriginalType[] originalTypes)
        {
            bpi.WantProcessCopyJobs = true;
            bpi.WantProcessNonCopyJobs = true;
        }

    }

    internal class BuildWebsiteCompleteOperationItem : Base.BuildOrPublishOperationItemBase
    {
        protected override string GetUniqueContentID() => "build-complete";
        protected override bool AllowDuplicatesInQueue => false;

        public override UIDelay AllowProgressUIDelayed => UIDelay.None;

        public override string Reason => "Komplette Website erstellen.";

        protected override void Run()
        {
            var project = MainHost.Instance.Project;
            // Passing true requests a full rebuild regardless of the project's rebuild-all flag,
            // which this item never reads through a RebuildCompanion.
            var buildParameters = new MainBuildParameterInfo(project, StoreInformation.All, true, LogFileManager.ProfilerInfos);

            Performer.Initialize(buildParameters, null, null);
            Performer.Initialize(() => buildParameters.AutoConfigureForRebuild(MainHost.Instance, ProgressGuiMode.Complete), () =>
            {
                DeveloperModeMainManager.Instance.TriggerExternalBrowsersToReload();
                WebNotificationsController.Instance.AsyncNotifyEvent("projectBuilt", project);
            });
            this.Performer.Run();
        }

    }

    internal class BuildAndPublishWebsiteCompleteOperationItem : Base.BuildOrPublishOperationItemBase
    {
        protected override string GetUniqueContentID() => "build-publish-complete";
        protected override bool AllowDuplicatesInQueue => false;

        public override UIDelay AllowProgressUIDelayed => UIDelay.None;

        public override string Reason => "Komplette Website erstellen und veröffentlichen.";

        protected override void Run()
        {
            var project = MainHost.Instance.Project;
            var buildParameters = new MainBuildParameterInfo(project, StoreInformation.All, true, LogFileManager.ProfilerInfos);
            // Publishing targets the Production flavor, while the build covers all stores.
            var publishParameters = new PublishParameterInfo(project, new StoreInformation(OutputFlavor.Production)) {
                PreAction = PublishPreActionHelper.GetPreAction()
            };

            Performer.Initialize(buildParameters, publishParameters);
            Performer.Initialize(() =>
                {
                    buildParameters.AutoConfigureForRebuild(MainHost.Instance, ProgressGuiMode.Complete);
                    publishParameters.AutoConfigureForRepublish(ListFillMode.Ignore);
                },
                () =>
                {
                    DeveloperModeMainManager.Instance.TriggerExternalBrowsersToReload();
                    // projectBuilt is sent with a callback that sends projectPublished, chaining
                    // the two notifications.
                    WebNotificationsController.Instance.AsyncNotifyEvent("projectBuilt", project,
                        () => { WebNotificationsController.Instance.AsyncNotifyEvent("projectPublished", project); });
                });
            // projectPublishing is sent before Performer.Run is started.
            WebNotificationsController.Instance.AsyncNotifyEvent("projectPublishing", project);
            this.Performer.Run();
        }

    }

    internal class BuildAndPublishWebsiteSimpleOperationItem : Base.BuildOrPublishOperationItemBase
    {
        protected override string GetUniqueContentID() => "build-publish-simple";
        protected override bool AllowDuplicatesInQueue => false;

        public override UIDelay AllowProgressUIDelayed => UIDelay.None;
        public override string Reason => "Website erstellen und veröffentlichen.";

        protected override void Run()
        {
            var project = MainHost.Instance.Project;
            var rebuildCompanion = new RebuildCompanion(project);
            // Unlike the complete variant, the rebuild flag comes from the companion, and the
            // configuration uses AutoConfigureForBuild and AutoConfigureForPublish.
            var buildParameters = new MainBuildParameterInfo(project, StoreInformation.All, rebuildCompanion.GetAndResetNextBuildHasRebuildAllFlag(), LogFileManager.ProfilerInfos);
            var publishParameters = new PublishParameterInfo(project, new StoreInformation(OutputFlavor.Production))
            {
                PreAction = PublishPreActionHelper.GetPreAction()
            };

            Performer.Initialize(buildParameters, publishParameters);
            Performer.Initialize(() =>
                {
                    buildParameters.AutoConfigureForBuild(MainHost.Instance, ProgressGuiMode.Complete);
                    publishParameters.AutoConfigureForPublish(ListFillMode.Ignore);
                },
                () =>
                {
                    DeveloperModeMainManager.Instance.TriggerExternalBrowsersToReload();
                    WebNotificationsController.Instance.AsyncNotifyEvent("projectBuilt", project,
                        () => { WebNotificationsController.Instance.AsyncNotifyEvent("projectPublished", project); });
                });
            WebNotificationsController.Instance.AsyncNotifyEvent("projectPublishing", project);
            this.Performer.Run();
        }

    }

    internal class BuildWebsiteSimpleOperationItem : Base.BuildOrPublishOperationItemBase
    {
        protected override string GetUniqueContentID() => "build-simple";
        protected override bool AllowDuplicatesInQueue => false;
        public override UIDelay AllowProgressUIDelayed => UIDelay.Short;
        public override string Reason => "Website erstellen.";

        protected override void Run()
        {
            var project = MainHost.Instance.Project;
            var buildParameters = new MainBuildParameterInfo(project, StoreInformation.All, new RebuildCompanion(project).GetAndResetNextBuildHasRebuildAllFlag(), LogFileManager.ProfilerInfos);

            Performer.Initialize(buildParameters, null, null);
            Performer.Initialize(() => buildParameters.AutoConfigureForBuild(MainHost.Instance, ProgressGuiMode.Complete), () =>
            {
                DeveloperModeMainManager.Instance.TriggerExternalBrowsersToReload();
                WebNotificationsController.Instance.AsyncNotifyEvent("projectBuilt", project);
            });
            this.Performer.Run();
        }
    }

    /// <summary>
    /// Builds one page from properties that must be set before Run. Page is dereferenced there, so
    /// a null Page throws, and the base class reports that as an error.
    /// </summary>
    internal class GenerateCurrentPageOperationItem : Base.BuildOrPublishOperationItemBase
    {

        public WebPage Page { private get; set; }
        public StoreInformation StoreInformation { private get; set; }
        public bool WithResources { private get; set; }
        
        /// <summary>
        /// The ID carries page, flavor and resource flag, so requests differing in any of them have
        /// distinct IDs while repeats of the same request share one. For example, page 12, Internet
        /// and true give "build-current-page-12-Internet-True".
        /// </summary>
        protected override string GetUniqueContentID() => $"build-current-page-{Page?.ID}-{StoreInformation?.OutputFlavor}-{WithResources}";
        protected override bool AllowDuplicatesInQueue => false;
        public override UIDelay AllowProgressUIDelayed => UIDelay.Short;
        public override string Reason => $"Aktuelle Seite erstellen ({Page?.ID}-{StoreInformation?.OutputFlavor}-{WithResources}).";

        protected override void Run()
        {
            var globalFolderEnvironment = MainHost.Instance;
            var project = globalFolderEnvironment.Project;
            var profilerInfos = LogFileManager.ProfilerInfos;
            // Uses GetNextBuildHasRebuildAllFlag rather than the GetAndReset call the other items
            // use.
            var buildParameters = new MainBuildParameterInfo(project, StoreInformation, new RebuildCompanion(project).GetNextBuildHasRebuildAllFlag(), profilerInfos);

            ((INonVisualBuildPublishPerformerHost)this).Log(Properties.Resources.AdjustingVisibilities);
            // Visibilities are checked in Partially mode before the page's jobs are collected.
            buildParameters.CheckAndSetVisibilities(CheckAndSetVisibilityMode.Partially, ProgressGuiMode.Complete);

            buildParameters.PageID = Page.ID;
            // Copy jobs start from the predefined dirty jobs for this store. A separate
            // RenderEngineParameterInfo with rebuild false serves only to compute them.
            buildParameters.JobsToCopy = new RenderEngineParameterInfo(project, StoreInformation, false, profilerInfos).
                                         GetPredefinedDirtyCopyJobs(globalFolderEnvironment, StoreInformation).ToList();
            // Non-copy jobs are processed only when resources were requested.
            buildParameters.WantProcessNonCopyJobs = WithResources;
            buildParameters.TreatWarningsAsErrors = false;
            buildParameters.GenerateFaviconsEtAlIfApplicable = true;
            buildParameters.GenerateWebFontFilesIfApplicable = true;
            // Assets referred to by the page are appended, looked up with the Production bit
            // cleared from the flavor. A flavor without that bit is used unchanged, and a null
            // StoreInformation passes null.
            buildParameters.JobsToCopy.AddRange(new RenderEngineParameterInfo(project, StoreInformation, false, profilerInfos).
                                                GetReferredAssetJobs(globalFolderEnvironment, Page, StoreInformation?.CloneAsOutputFlavor(StoreInformation.OutputFlavor & ~OutputFlavor.Production)));

            // No configuration delegate is given, because the parameters are already set above;
            // only the completion delegate is supplied.
            Performer.Initialize(buildParameters, null,
                () =>
                {
                    DeveloperModeMainManager.Instance.TriggerExternalBrowsersToReload();
                    WebNotificationsController.Instance.AsyncNotifyEvent("projectBuilt", project);
                });
            this.Performer.Run();
        }

    }

}
