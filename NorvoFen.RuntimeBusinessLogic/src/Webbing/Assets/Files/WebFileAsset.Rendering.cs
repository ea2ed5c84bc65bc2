namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;

	public partial class WebFileAsset
	{
		/// <summary>Where the build copies the file to, below the output folder ("/media/files/&lt;name&gt;").</summary>
		public string CalculateRelativeVirtualOutputFilePath()
		{
			return @"/" + RenderFileOperationManager.FilesOutputFolderName + @"/" + SourceFilePath?.Name;
		}
	}
}
