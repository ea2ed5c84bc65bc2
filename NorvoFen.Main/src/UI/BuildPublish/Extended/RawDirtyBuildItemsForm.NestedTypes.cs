/*
 * Nested helper types for the build-items form. Two enums pick which pages or jobs to list, and
 * each member carries a resource key for its localized description. Two read-only wrappers each
 * hold one render file-operation job or one web page and expose its fields as flat properties. The
 * wrappers store no copies of those fields, so every property read goes back to the wrapped
 * object.
 */
using System;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows;
using System.IO;
using Zeta.EnterpriseLibrary.Tools;
using NorvoFen.Main.Properties;
using SolsaRel.General.ExtendedCheckBoxNick;
using SolsaRel.General.Base;
using Zeta.Configuration;
using Zeta.EnterpriseLibrary.Data;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.CachesAndBatching;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings.FileOperations;
using NorvoFen.RuntimeBase.Localization;
using NorvoFen.ProducerCore.UI.BuildPublish.FileOps;
using System.Data.Common;
using NorvoFen.BackendRuntime;
using NorvoFen.ProducerCore;
namespace NorvoFen.Main.UI.BuildPublish.Extended
{
    public partial class RawDirtyBuildItemsForm : DevExpressXtraFormBase
    {
        #region Nested Types

        /// <summary>
        /// Chooses between listing all dirty pages and all pages to build. Each member's display
        /// text comes from the Resources key named in its attribute.
        /// </summary>
        private enum PageFillMode
        {
            [LocalizableDescription("Str_PageFillMode_AllDirty", typeof(Resources))]
            AllDirty,

            [LocalizableDescription("Str_PageFillMode_AllToBuild", typeof(Resources))]
            AllToBuild,
        }

        /// <summary>
        /// The job counterpart of PageFillMode: all dirty jobs or all jobs to copy, with
        /// descriptions taken from Resources the same way.
        /// </summary>
        private enum JobFillMode
        {
            [LocalizableDescription("Str_JobFillMode_AllDirty", typeof(Resources))]
            AllDirty,

            [LocalizableDescription("Str_JobFillMode_AllToCopy", typeof(Resources))]
            AllToCopy
        }

        /// <summary>
        /// Wraps one job and reads every value from it on each access. The constructor does not
        /// check for null, so with a null job every property except Job throws a
        /// NullReferenceException.
        /// </summary>
        private class JobWrapper
        {
            private readonly RenderFileOperationJobInfo _job;

            public JobWrapper(RenderFileOperationJobInfo job)
            {
                _job = job;
            }

            public RenderFileOperationJobInfo Job
            {
                get
                {
                    return _job;
                }
            }

            public int ID
            {
                get
                {
                    return _job.ID;
                }
            }

            public string Name
            {
                get
                {
                    return _job.UserReadableName;
                }
            }

            public string Type
            {
                get
                {
                    // Returns the text GetEnumDescription gives for the operation type rather than
                    // the enum value itself.
                    return _job.OperationType.GetEnumDescription();
                }
            }

            public DateTime Date
            {
                get
                {
                    return _job.Date;
                }
            }

            public string SourcePath
            {
                get
                {
                    // The source is the job's first relative path and the destination is its
                    // second, so the two must not be swapped.
                    return _job.RelativePath1;
                }
            }

            public string DestinationPath
            {
                get
                {
                    return _job.RelativePath2;
                }
            }
        }

        /// <summary>
        /// Wraps one web page and, like JobWrapper, reads from the page on every access without a
        /// null check.
        /// </summary>
        private class PageWrapper
        {
            private readonly WebPage _page;

            public PageWrapper(WebPage page)
            {
                _page = page;
            }

            public WebPage Page
            {
                get
                {
                    return _page;
                }
            }

            public int ID
            {
                get
                {
                    return _page.ID;
                }
            }

            public string Name
            {
                get
                {
                    return _page.Name;
                }
            }

            public DateTime Date
            {
                get
                {
                    // Date is the page's modification date, not a creation or build date.
                    return _page.ModifyDate;
                }
            }

            public string Path
            {
                get
                {
                    return _page.TreePath;
                }
            }
        }

        #endregion Nested Types
    }
}
