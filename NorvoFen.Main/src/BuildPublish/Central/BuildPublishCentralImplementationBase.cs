/*
 * Defines the abstract contract through which a BuildPublishCentral owner starts page generation
 * and the website build, build-and-publish and publish variants. Every operation takes a
 * before-start callback and an after-finished callback, and the after-finished callback receives
 * an exception or null. The protected SafeCallAction overloads let implementations call these
 * callbacks when they may be null.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.BuildPublish.Central
{
    public abstract class BuildPublishCentralImplementationBase
    {
        #region Public Delegates

        /// <summary>
        /// BuildPublishOperationItemBase passes null here on success and an exception on cancel or
        /// error.
        /// </summary>
        public delegate void AfterBuildPublishAction(Exception error);

        public delegate void BeforeBuildPublishAction();

        #endregion Public Delegates

        #region Protected Constructors

        protected BuildPublishCentralImplementationBase(BuildPublishCentral owner)
        {
            Owner = owner;
        }

        #endregion Protected Constructors

        #region Public Properties

        /// <summary>
        /// Set by the constructor; it stays publicly settable afterwards.
        /// </summary>
        public BuildPublishCentral Owner { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Builds a single page using the given store information and reports through the same two
        /// callbacks as the website operations.
        /// </summary>
        public abstract void GeneratePage(WebPage page, StoreInformation storeInformation, BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void BuildWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void BuildWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void BuildWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void BuildAndPublishWebsiteSimple(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void BuildAndPublishWebsiteComplete(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void BuildAndPublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        public abstract void PublishWebsiteConfigurable(BeforeBuildPublishAction actionBeforeStart, AfterBuildPublishAction actionAfterFinished);

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// A null callback does nothing, so callers can pass null for either action.
        /// </summary>
        protected static void SafeCallAction(BeforeBuildPublishAction action)
        {
            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// The error is forwarded as given, including null for success.
        /// </summary>
        protected static void SafeCallAction(AfterBuildPublishAction action, Exception error)
        {
            if (action != null)
            {
                action(error);
            }
        }

        #endregion Protected Methods
    }
}
