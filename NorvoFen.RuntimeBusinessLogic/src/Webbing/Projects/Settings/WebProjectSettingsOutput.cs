namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using ZetaLongPaths;

	/// <summary>
	/// Where the project's website is built to: the build writes the website into the output folder
	/// (<see cref="RenderEngine.GetOutputFolderPath"/>), the preview into the "Preview" folder beside it.
	/// </summary>
	public class WebProjectSettingsOutput
	{
		/// <summary>The file of a page in the preview (its path macros expanded by <see cref="WebProject.CompletePaths(string, Webbing.Pages.WebPage, StoreInformation)"/>).</summary>
		public const string LocalPreviewFilePath = @"$(WebPreviewBaseFolder)/$(PageRelativePreviewPathVirtual)";

		private readonly WebProject _project;

		public WebProjectSettingsOutput(WebProject project)
		{
			_project = project;
		}

		public ZlpDirectoryInfo GetOutputBaseFolder()
		{
			return RenderEngine.GetOutputFolderPath(_project);
		}

		public ZlpDirectoryInfo GetPreviewBaseFolder()
		{
			return _project.BaseFolderPath.CombineDirectory(@"Preview");
		}

		/// <summary>The folder the project's images are copied to in the output.</summary>
		public ZlpDirectoryInfo GetOutputMediaFolder(StoreInformation storeInformation)
		{
			return GetOutputBaseFolder().CombineDirectory(RenderFileOperationManager.ImagesOutputFolderName);
		}

		/// <summary>Makes sure the output folder is there.</summary>
		public void Store()
		{
			GetOutputBaseFolder().CheckCreate();
		}
	}
}
