/*
 * Declares the abstract set of page-generation, website build, build-and-publish and publish
 * operations, each of which takes a callback to run before starting and one to run after
 * finishing. Subclasses supply every operation and are built with a BuildPublishCentral owner. The
 * two static helpers invoke those callbacks only when they are not null.
 */
using System;

namespace NorvoFen.Main.UI.BuildPublish.Central
{
    public abstract class BuildPublishCentralImplementationBase
    {
        public delegate void BeforeBuildPublishAction();
        /// <summary>
        /// The Exception parameter lets a finished operation hand an error to the caller's
        /// callback.
        /// </summary>
        public delegate void AfterBuildPublishAction(Exception error);

        /// <summary>
        /// Unlike the website operations, this one also takes a specific page and its output
        /// information.
        /// </summary>
        public abstract void GeneratePage(RuntimeBusinessLogic.Webbing.Pages.WebPage page, RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation outputInformation, BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void BuildWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);
        public abstract void BuildWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);
        public abstract void BuildWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void BuildAndPublishWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);
        public abstract void BuildAndPublishWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);
        public abstract void BuildAndPublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void PublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        /// <summary>
        /// The constructor sets Owner, but its public setter lets it be replaced later.
        /// </summary>
        public BuildPublishCentral Owner { get; set; }

        protected BuildPublishCentralImplementationBase(BuildPublishCentral owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Skipping null lets callers pass null when they need no before-start callback.
        /// </summary>
        protected static void SafeCallAction(BeforeBuildPublishAction action)
        {
            if (action != null)
                action();
        }

        /// <summary>
        /// The error argument is forwarded to the callback unchanged, whatever its value.
        /// </summary>
        protected static void SafeCallAction(AfterBuildPublishAction action, Exception error)
        {
            if (action != null)
                action(error);
        }
    }
}
