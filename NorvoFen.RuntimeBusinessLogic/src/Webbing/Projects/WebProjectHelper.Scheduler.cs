namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using ZetaLongPaths;

	public partial class WebProjectHelper
	{
		/// <summary>The folder of the project a path names (see the string form); empty when none is given.</summary>
		public static string NormalizeWebProjectPath(ZlpFileOrDirectoryInfo fileOrFolderPath)
		{
			return NormalizeWebProjectPath(fileOrFolderPath?.FullName);
		}
	}
}
