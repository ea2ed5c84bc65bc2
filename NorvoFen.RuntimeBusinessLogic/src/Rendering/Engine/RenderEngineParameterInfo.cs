namespace NorvoFen.RuntimeBusinessLogic.Rendering.Engine
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

	/// <summary>
	/// What the <see cref="RenderEngine"/> renders: the pages (<see cref="PageIDs"/>, or the one
	/// <see cref="PageID"/>) and the files it copies into the output folder (<see cref="JobsToCopy"/>).
	/// </summary>
	public class RenderEngineParameterInfo
	{
		public RenderEngineParameterInfo(WebProject webProject, StoreInformation storeInformation, bool isRebuild, ProfilerInfos useProfiler)
		{
			WebProject = webProject;
			StoreInformation = storeInformation;
			IsRebuild = isRebuild;
			UseProfiler = useProfiler;
		}

		public WebProject WebProject { get; }

		public StoreInformation StoreInformation { get; }

		public bool IsRebuild { get; }

		public ProfilerInfos UseProfiler { get; }

		/// <summary>The IDs of the pages to render.</summary>
		public List<int> PageIDs { get; } = new List<int>();

		/// <summary>A single page to render besides <see cref="PageIDs"/>; null for none.</summary>
		public int? PageID { get; set; }

		/// <summary>The files to copy into the output folder.</summary>
		public List<RenderFileOperationJobInfo> JobsToCopy { get; set; } = new List<RenderFileOperationJobInfo>();

		/// <summary>Whether <see cref="JobsToCopy"/> are copied.</summary>
		public bool WantProcessCopyJobs { get; set; } = true;

		/// <summary>Whether the files the build generates besides the pages (the layout's files) are written.</summary>
		public bool WantProcessNonCopyJobs { get; set; } = true;

		public bool TreatWarningsAsErrors { get; set; }

		public bool GenerateFaviconsEtAlIfApplicable { get; set; }

		public bool GenerateWebFontFilesIfApplicable { get; set; }

		/// <summary>
		/// The queued copy jobs of the project and the copy jobs whose file in the output folder is
		/// missing or differs from its source.
		/// </summary>
		public List<RenderFileOperationJobInfo> GetPredefinedDirtyCopyJobs(IGlobalFolderEnvironment globalFolderEnvironment, StoreInformation storeInformation)
		{
			using (var manager = new RenderFileOperationManager(globalFolderEnvironment, WebProject, storeInformation))
			{
				var jobs = manager.GetAllDirtyJobsForGui();
				var queued = new HashSet<string>(jobs.Select(j => j.RelativePath2));
				jobs.AddRange(manager.GenerateTodoJobCopyAll().Where(j => !queued.Contains(j.RelativePath2) && IsCopyJobDirty(j)));
				return jobs;
			}
		}

		/// <summary>Every copy job of the project, changed or not.</summary>
		public List<RenderFileOperationJobInfo> GetPredefinedAllCopyJobs(IGlobalFolderEnvironment globalFolderEnvironment, StoreInformation storeInformation)
		{
			using (var manager = new RenderFileOperationManager(globalFolderEnvironment, WebProject, storeInformation))
			{
				return manager.GenerateTodoJobCopyAll();
			}
		}

		/// <summary>The changed copy jobs of the images and files that the page's articles name.</summary>
		public List<RenderFileOperationJobInfo> GetReferredAssetJobs(IGlobalFolderEnvironment globalFolderEnvironment, WebPage page, StoreInformation storeInformation)
		{
			var texts = WebProject.ArticleManager.GetArticles(page, true)
				.SelectMany(a => a.Values.Values)
				.Select(v => ConvertHelper.ToString(v, string.Empty))
				.Where(t => !string.IsNullOrEmpty(t))
				.ToList();

			bool isReferred(RenderFileOperationJobInfo job)
			{
				if (job.OriginalType == FileOperationOriginalType.ImageAsset)
				{
					var asset = WebProject.AssetManager.GetImageAssetByID((int) job.OriginalID);
					return asset != null && texts.Any(t => t.Contains(asset.ObjectID));
				}

				if (job.OriginalType == FileOperationOriginalType.FileAsset)
				{
					var asset = WebProject.AssetManager.GetFileAssetByID((int) job.OriginalID);
					return asset != null && texts.Any(t => t.Contains(asset.ObjectID));
				}

				return false;
			}

			using (var manager = new RenderFileOperationManager(globalFolderEnvironment, WebProject, storeInformation))
			{
				return manager.GenerateTodoJobCopyAll().Where(j => isReferred(j) && IsCopyJobDirty(j)).ToList();
			}
		}

		/// <summary>Adds the copy jobs of the layout's files that are not in <see cref="JobsToCopy"/> yet.</summary>
		public void AddAllTemplateJobs(IGlobalFolderEnvironment globalFolderEnvironment)
		{
			var present = new HashSet<string>(JobsToCopy.Select(j => j.RelativePath2));
			JobsToCopy.AddRange(GetPredefinedAllCopyJobs(globalFolderEnvironment, StoreInformation)
				.Where(j => j.OriginalType == FileOperationOriginalType.MainPageTemplate && !present.Contains(j.RelativePath2)));
		}

		/// <summary>Whether the job's file in the folder the build writes to is missing, of another size or older than its source.</summary>
		public bool IsCopyJobDirty(RenderFileOperationJobInfo job)
		{
			var source = new FileInfo(job.RelativePath1);
			var destination = new FileInfo(Path.Combine(RenderEngine.GetFolderPath(WebProject, StoreInformation).FullName, job.RelativePath2));
			return !destination.Exists || !source.Exists || destination.Length != source.Length || destination.LastWriteTimeUtc < source.LastWriteTimeUtc;
		}
	}
}
