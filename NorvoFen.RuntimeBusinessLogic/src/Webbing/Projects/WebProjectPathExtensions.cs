namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using ZetaLongPaths;

	public static class WebProjectPathExtensions
	{
		/// <summary>The project folder a path names (see <see cref="WebProjectHelper.NormalizeWebProjectPath(string)"/>).</summary>
		public static string NormalizeWebProjectPath(this ZlpFileOrDirectoryInfo fileOrFolderPath)
		{
			return WebProjectHelper.NormalizeWebProjectPath(fileOrFolderPath?.FullName);
		}
	}
}
