namespace NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

	/// <summary>
	/// The project's queue of files the build copies into the output folder (table
	/// [RenderFileOperationJob]): the image and file assets of the project, the asset files of
	/// its layout and the website's icon. <see cref="GenerateTodoJobCopyAll"/> makes a job for each
	/// of them; the build copies the queued jobs and takes them off the queue.
	/// </summary>
	public sealed class RenderFileOperationManager : IDisposable
	{
		/// <summary>The folder below the output folder that the layout's asset files are copied to.</summary>
		public const string LayoutAssetsOutputFolderName = @"assets";

		/// <summary>The folder below the output folder that the project's images are copied to.</summary>
		public const string ImagesOutputFolderName = @"media/images";

		/// <summary>The folder below the output folder that the project's files are copied to.</summary>
		public const string FilesOutputFolderName = @"media/files";

		/// <summary>The global attribute that holds the path of the website's icon file (Einstellungen → Icons).</summary>
		public const string FaviconAttributeName = @"favicon";

		private readonly IGlobalFolderEnvironment _globalFolderEnvironment;

		public RenderFileOperationManager(IGlobalFolderEnvironment globalFolderEnvironment, WebProject webProject, StoreInformation storeInformation)
		{
			_globalFolderEnvironment = globalFolderEnvironment;
			WebProject = webProject;
			StoreInformation = storeInformation;
		}

		public WebProject WebProject { get; }

		public StoreInformation StoreInformation { get; }

		/// <summary>The queued jobs, oldest first.</summary>
		public List<RenderFileOperationJobInfo> GetAllDirtyJobsForGui()
		{
			var table = WebProject.Querier.ExecuteTable(@"SELECT * FROM [RenderFileOperationJob] ORDER BY [ID]", null);
			return table.Rows.Cast<DataRow>().Select(row => RenderFileOperationJobInfo.Read(WebProject, row)).ToList();
		}

		/// <summary>A job (not stored yet) for every file the website needs besides its pages.</summary>
		public List<RenderFileOperationJobInfo> GenerateTodoJobCopyAll()
		{
			var jobs = new List<RenderFileOperationJobInfo>();

			var layout = WebProject.GetLayout(false);
			var assetsFolder = layout?.AssetsFolderPath.FullName;
			if (assetsFolder != null && Directory.Exists(assetsFolder))
			{
				foreach (var file in Directory.GetFiles(assetsFolder, @"*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
				{
					var relative = file.Substring(assetsFolder.Length).TrimStart('/', '\\').Replace('\\', '/');
					jobs.Add(makeCopyJob(FileOperationOriginalType.MainPageTemplate, 0, file, LayoutAssetsOutputFolderName + @"/" + relative, relative));
				}
			}

			foreach (var image in WebProject.AssetManager.GetAllImageAssets())
			{
				var path = image.GetFilePath();
				if (path != null && File.Exists(path))
				{
					jobs.Add(makeCopyJob(FileOperationOriginalType.ImageAsset, image.ID, path, GetImageOutputRelativePath(image), image.Name));
				}
			}

			foreach (var asset in WebProject.AssetManager.GetAllFileAssets())
			{
				var path = asset.SourceFilePath;
				if (path != null && path.Exists)
				{
					jobs.Add(makeCopyJob(FileOperationOriginalType.FileAsset, asset.ID, path.FullName, asset.CalculateRelativeVirtualOutputFilePath().TrimStart('/'), asset.Name));
				}
			}

			var favicon = GetFaviconFilePath(WebProject);
			if (favicon != null)
			{
				jobs.Add(makeCopyJob(FileOperationOriginalType.SingleFileAsset, 0, favicon, GetFaviconOutputRelativePath(favicon), null));
			}

			return jobs;
		}

		/// <summary>The website's icon file that Einstellungen → Icons set; null for none or when the file is not there.</summary>
		public static string GetFaviconFilePath(WebProject project)
		{
			var path = project.AttributeManager.GetGlobalAttribute(FaviconAttributeName, null, true, true);
			return path != null && File.Exists(path) ? path : null;
		}

		/// <summary>Where the website's icon file goes below the output folder.</summary>
		public static string GetFaviconOutputRelativePath(string faviconFilePath)
		{
			return @"favicon" + Path.GetExtension(faviconFilePath).ToLowerInvariant();
		}

		/// <summary>Where the image's file goes below the output folder.</summary>
		public static string GetImageOutputRelativePath(WebImageAsset image)
		{
			return ImagesOutputFolderName + @"/" + image.GetVisualOutputFileName(null);
		}

		/// <summary>Takes the jobs that stem from the given kinds off the queue (all jobs when none is given).</summary>
		public void ClearCache(params FileOperationOriginalType[] originalTypes)
		{
			if (originalTypes == null || originalTypes.Length == 0)
			{
				ClearCacheAll(WebProject);
				return;
			}

			foreach (var originalType in originalTypes)
			{
				WebProject.Querier.ExecuteNonQuery(
					@"DELETE FROM [RenderFileOperationJob] WHERE [OriginalType]=@OriginalType",
					new DataCacheInformation(@"RenderFileOperationJob"),
					new Dictionary<string, object> { { @"@OriginalType", (int) originalType } });
			}
		}

		/// <summary>Empties the project's queue.</summary>
		public static void ClearCacheAll(WebProject webProject)
		{
			webProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [RenderFileOperationJob]",
				new DataCacheInformation(@"RenderFileOperationJob"),
				null);
		}

		public void Dispose()
		{
		}

		private RenderFileOperationJobInfo makeCopyJob(FileOperationOriginalType originalType, long originalID, string source, string destination, string name)
		{
			return new RenderFileOperationJobInfo(WebProject)
			{
				OperationType = FileOperationType.CopyFileNonVersioned,
				OriginalType = originalType,
				OriginalID = originalID,
				RelativePath1 = source,
				RelativePath2 = destination,
				UserReadableName = string.IsNullOrEmpty(name) ? Path.GetFileName(source) : name
			};
		}
	}
}
