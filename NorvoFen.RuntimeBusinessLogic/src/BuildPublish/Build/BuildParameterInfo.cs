namespace NorvoFen.RuntimeBusinessLogic.BuildPublish.Build
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Gui;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Rendering.InputOutputContexts;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
	using ZetaLongPaths;

	/// <summary>
	/// What a build renders: the pages of the project, into its output folder
	/// (<see cref="RenderEngine.GetOutputFolderPath"/>). A build renders the pages that changed (or
	/// whose file is missing), a rebuild every page; <see cref="AutoConfigureForBuild"/> and
	/// <see cref="AutoConfigureForRebuild"/> pick them, and the files to copy along
	/// (<see cref="RenderEngineParameterInfo.JobsToCopy"/>).
	/// </summary>
	public class BuildParameterInfo : RenderEngineParameterInfo, IBuildPublishParameterInfo
	{
		public BuildParameterInfo(
			WebProject webProject,
			StoreInformation storeInformation,
			bool isRebuild,
			ProfilerInfos useProfiler,
			IRenderingInputOutputContexts inputOutputContexts = null)
			: base(webProject, storeInformation, isRebuild, useProfiler)
		{
			InputOutputContexts = inputOutputContexts;
		}

		public IRenderingInputOutputContexts InputOutputContexts { get; }

		/// <summary>Whether there are pages to render or files to copy.</summary>
		public bool HasAnythingToProcess => PagesToBuild.Count > 0 || PageIDs.Count > 0 || PageID != null || JobsToCopy.Count > 0;

		public bool UserCanCancel { get; set; } = true;

		public BuildPublishDirtyMode DirtyMode => IsRebuild ? BuildPublishDirtyMode.All : BuildPublishDirtyMode.Changed;

		public ProgressGuiMode ProgressGuiMode { get; private set; }

		/// <summary>The pages to render.</summary>
		public List<WebPage> PagesToBuild { get; } = new List<WebPage>();

		public void AutoConfigureForBuild(IGlobalFolderEnvironment globalFolderEnvironment, ProgressGuiMode progressGuiMode)
		{
			ProgressGuiMode = progressGuiMode;
			(globalFolderEnvironment as IGuiServices)?.CheckAsyncStopProcessing();
			var output = RenderEngine.GetOutputFolderPath(WebProject);
			fill(WebProject.PageManager.GetAllPagesDeep(PageActiveMode.ActiveOnly, PageDirtyMode.All, StoreInformation)
				.Where(p => p.OutputBuildState != PageBuildState.NoBuildRequired ||
				            !ZlpIOHelper.FileExists(ZlpPathHelper.Combine(output.FullName, RenderEngine.GetPageFileRelativePath(p)))));
			JobsToCopy = GetPredefinedDirtyCopyJobs(globalFolderEnvironment, StoreInformation);
		}

		public void AutoConfigureForRebuild(IGlobalFolderEnvironment globalFolderEnvironment, ProgressGuiMode progressGuiMode)
		{
			ProgressGuiMode = progressGuiMode;
			(globalFolderEnvironment as IGuiServices)?.CheckAsyncStopProcessing();
			fill(WebProject.PageManager.GetAllPagesDeep(PageActiveMode.ActiveOnly, PageDirtyMode.All, StoreInformation));
			JobsToCopy = GetPredefinedAllCopyJobs(globalFolderEnvironment, StoreInformation);
		}

		/// <summary>Drops the pages that are not part of the website (below an inactive page) from the build.</summary>
		public void CheckAndSetVisibilities(CheckAndSetVisibilityMode visibilityMode, ProgressGuiMode progressGuiMode)
		{
			DoAsyncCheckAndSetVisibilities(new WebDependencyManager(WebProject), visibilityMode);
		}

		/// <summary>Runs <see cref="DoCheckAndSetVisibilities"/>; a program with windows runs it under a progress window.</summary>
		protected virtual void DoAsyncCheckAndSetVisibilities(WebDependencyManager mgr, CheckAndSetVisibilityMode visibilityMode)
		{
			DoCheckAndSetVisibilities(mgr, visibilityMode);
		}

		protected void DoCheckAndSetVisibilities(WebDependencyManager mgr, CheckAndSetVisibilityMode visibilityMode)
		{
			PagesToBuild.RemoveAll(p => !mgr.IsPageReachable(p));
		}

		private void fill(IEnumerable<WebPage> pages)
		{
			PagesToBuild.Clear();
			PagesToBuild.AddRange(pages);
			CheckAndSetVisibilities(IsRebuild ? CheckAndSetVisibilityMode.Completely : CheckAndSetVisibilityMode.Partially, ProgressGuiMode);
		}
	}
}
