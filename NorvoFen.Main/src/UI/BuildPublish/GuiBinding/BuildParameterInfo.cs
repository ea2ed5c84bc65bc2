/*
 * Chooses the pages and copy jobs for a build or a full rebuild. Both auto-configure methods first
 * refresh the active state of pages and page items through the dependency manager. They then
 * enable both kinds of jobs, set the dirty mode and fill the lists from the base class's
 * predefined sets. The refresh runs directly when the count is small, or inside a long-progress
 * window when the count is larger and such a window is allowed.
 */
using System;
using System.Linq;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.BuildPublish.GuiBinding
{
	public enum BuildPublishDirtyMode
	{
		Modified,
		All,
	}

	/// <summary>
	/// These are bit flags, so Pages and PageItems can be combined, and All sets both bits.
	/// </summary>
	[Flags]
	public enum CheckAndSetVisibilityMode
	{
		Pages		= (1 << 0),
		PageItems	= (1 << 1),

		All			= Pages | PageItems
	}

	public class BuildParameterInfo : RenderEngineParameterInfo, IBuildPublishParameterInfo
	{
		private bool _userCanCancel = true;

		public BuildParameterInfo(WebProject webProject, OutputInformation outputInformation)
			: base(webProject, outputInformation)
		{
		}

		public void CheckAndSetVisibilities(CheckAndSetVisibilityMode visibilityMode, ProgressGuiMode progressGuiMode)
		{
			// This uses the dependency manager of the host's current project, not the project
			// passed to the constructor.
			var mgr = MainHost.Current.WebProject.DependencyManager;
			int c = 0;
			if ((visibilityMode & CheckAndSetVisibilityMode.Pages) != 0)
			{
				c += mgr.GetPagesActiveStateCount();
			}

			if ((visibilityMode & CheckAndSetVisibilityMode.PageItems) != 0)
			{
				c += mgr.GetPageItemsActiveStateCount();
			}

			// For example, 15 pages plus 10 page items gives 25, which is more than 20, so the
			// progress window is used unless progressGuiMode is DontAllow. A count of 20 or less
			// always runs inline.
			if ((c <= 20) || (progressGuiMode == ProgressGuiMode.DontAllow))
			{
				doCheckAndSetVisibilities(mgr, visibilityMode);
			}
			else
			{
				// The work is passed as a delegate that ignores its two arguments. The using body
				// is empty, so the window is disposed as soon as it is constructed.
				using (var backgroundWorkerGui = new BackgroundWorkerLongProgressGui(MainHost.Current, (a, b) => doCheckAndSetVisibilities(mgr, visibilityMode), Resources.SR_BuildParameterInfo_CheckAndSetVisibilities_CheckingForInvalidPagesAndPageItemsPleaseWait, BackgroundWorkerLongProgressGui.CancellationMode.BothAtOnce))
				{
				}
			}
		}

		private static void doCheckAndSetVisibilities(WebDependencyManager manager, CheckAndSetVisibilityMode visibilityMode)
		{
			if ((visibilityMode & CheckAndSetVisibilityMode.Pages) != 0)
			{
				manager.UpdatePagesActiveState(OutputInformation.All);
			}

			if ((visibilityMode & CheckAndSetVisibilityMode.PageItems) != 0)
			{
				manager.UpdatePageItemsActiveState(OutputInformation.All);
			}
		}

		public void AutoConfigureForBuild(ProgressGuiMode progressGuiMode)
		{
			// This runs before the lists below are filled, so they are taken after the active
			// state update.
			CheckAndSetVisibilities(CheckAndSetVisibilityMode.All, progressGuiMode);

			WantProcessCopyJobs = true;
			WantProcessNonCopyJobs = true;
			DirtyMode = BuildPublishDirtyMode.Modified;
			GenerateRssIfApplicable = true;
			base.PageIDs = GetPredefinedDirtyPageIDs();
			base.JobsToCopy = GetPredefinedDirtyCopyJobs(base.OutputInformation);
		}

		public void AutoConfigureForRebuild(ProgressGuiMode progressGuiMode)
		{
			CheckAndSetVisibilities(CheckAndSetVisibilityMode.All, progressGuiMode);

			WantProcessCopyJobs = true;
			WantProcessNonCopyJobs = true;
			DirtyMode = BuildPublishDirtyMode.All;
			GenerateRssIfApplicable = true;
			base.PageIDs = GetPredefinedAllPageIDs();
			base.JobsToCopy = GetPredefinedAllCopyJobs(base.OutputInformation);
		}

		public bool HasAnythingToProcess
		{
			get { return ((PageIDs.Count > 0) || (JobsToCopy.Count > 0)); }
		}

		public bool UserCanCancel
		{
			get { return _userCanCancel; }
			set { _userCanCancel = value; }
		}

		public BuildPublishDirtyMode DirtyMode { get; set; }
	}
}
