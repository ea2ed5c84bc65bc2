namespace NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations
{
	using NorvoFen.RuntimeBase.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Empties the folders the website is rendered into, so that nothing of an earlier layout stays there.</summary>
	public static class RenderFileHelper
	{
		/// <summary>Empties the folder the build writes the website to.</summary>
		public static void CleanOutputFolder(WebProject project)
		{
			var folder = project.SettingsOutput.GetOutputBaseFolder();
			if (folder.Exists)
			{
				folder.SafeDeleteDirectoryContents();
			}
		}

		/// <summary>Empties the folder the preview is rendered into.</summary>
		public static void CleanPreviewFolder(WebProject project)
		{
			var folder = project.SettingsOutput.GetPreviewBaseFolder();
			if (folder.Exists)
			{
				folder.SafeDeleteDirectoryContents();
			}
		}
	}
}
