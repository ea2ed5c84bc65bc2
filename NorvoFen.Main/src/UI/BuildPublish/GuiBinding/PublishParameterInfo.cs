/*
 * Prepares publish settings. Both kinds of copy jobs are enabled, and the dirty mode is set to
 * Modified or All. The page and non-page copy job lists are filled only when FillLists is given.
 * HasAnythingToProcess then reports whether either list holds a job.
 */
using Zeta.EnterpriseLibrary.Common.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.UI.BuildPublish.GuiBinding
{
	public class PublishParameterInfo : PublishEngineParameterInfo, IBuildPublishParameterInfo
	{
		private bool _userCanCancel = true;

		public PublishParameterInfo(WebProject webProject, OutputInformation outputInformation)
			: base(webProject, outputInformation)
		{
		}

		public void AutoConfigureForPublish(ListFillMode listFillMode)
		{
			WantProcessCopyJobs = true;
			WantProcessNonCopyJobs = true;
			DirtyMode = BuildPublishDirtyMode.Modified;
			// With DontFillLists, the two job lists keep whatever values they held before.
			if (listFillMode == ListFillMode.FillLists)
			{
				base.PageJobsToCopy = GetPredefinedDirtyPageCopyJobs(base.OutputInformation);
				base.NonPageJobsToCopy = GetPredefinedDirtyNonPageCopyJobs(base.OutputInformation);
			}
		}

		public void AutoConfigureForRepublish(ListFillMode listFillMode)
		{
			WantProcessCopyJobs = true;
			WantProcessNonCopyJobs = true;
			// Republish marks everything as dirty and, with FillLists, takes every copy job rather
			// than only the changed ones.
			DirtyMode = BuildPublishDirtyMode.All;
			if (listFillMode == ListFillMode.FillLists)
			{
				base.PageJobsToCopy = GetPredefinedAllPageCopyJobs(base.OutputInformation);
				base.NonPageJobsToCopy = GetPredefinedAllNonPageCopyJobs(base.OutputInformation);
			}
		}


		public bool HasAnythingToProcess
		{
			get { return ((PageJobsToCopy.Count > 0) || (NonPageJobsToCopy.Count > 0)); }
		}

		public bool UserCanCancel
		{
			get { return _userCanCancel; }
			set { _userCanCancel = value; }
		}

		public BuildPublishDirtyMode DirtyMode { get; set; }
	}
}
