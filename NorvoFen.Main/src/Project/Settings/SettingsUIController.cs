/*
 * Wraps user, page, publish-job and render-job objects in small read-only adapters that expose
 * their values as flat properties or, for users, through ToString. Each property reads the wrapped
 * object on every access, so a wrapper shows that object's state at the moment it is read.
 */
using System;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeBusinessLogic.Publishing;


namespace NorvoFen.Main.Project.Settings
{
    internal class WebUserWrapper
    {
        public WebUserWrapper(WebUser user)
        {
            User = user;
        }

        public WebUser User { get; }

        /// <summary>
        /// Returns the user's NameIntelli, so the wrapper shows that name wherever it is turned
        /// into text.
        /// </summary>
        public override string ToString()
        {
            return User.NameIntelli;
        }
    }

    internal class PageWrapper
    {
        public PageWrapper(WebPage page)
        {
            Page = page;
        }

        public WebPage Page { get; }

        public int ID => Page.ID;
        /// <summary>
        /// Gives "Ja" only when the output build state is TreeOutputDate; every other state gives
        /// an empty string.
        /// </summary>
        public string Output => Page.OutputBuildState == PageBuildState.TreeOutputDate ? "Ja" : string.Empty;
        public string Preview => Page.PreviewBuildState == PageBuildState.TreeOutputDate ? "Ja" : string.Empty;
        public DateTime Date => Page.ModifyDate;

        public string Path => Page.TreePath;
    }

    internal class PublishWrapper
    {
        public PublishWrapper(PublishFileOperationJobInfo job)
        {
            Job = job;
        }

        public PublishFileOperationJobInfo Job { get; }

        public long ID => Job.ID;
        public string Type => Job.OperationType.ToString();
        public DateTime Date => Job.Date;
        public string Path => Job.RelativePath;
    }

    internal class RenderWrapper
    {
        public RenderWrapper(RenderFileOperationJobInfo job)
        {
            Job = job;
        }

        public RenderFileOperationJobInfo Job { get; }

        public long ID => Job.ID;
        public string Type => Job.OperationType.ToString();
        public DateTime Date => Job.Date;

        /// <summary>
        /// RelativePath1 and RelativePath2 are exposed as the source and destination of the render
        /// operation.
        /// </summary>
        public string SourcePath => Job.RelativePath1;
        public string DestinationPath => Job.RelativePath2;
    }
}
