/*
 * Tells whether a layout's folder lies inside the project's folder by a case-insensitive
 * path-prefix test, which the folder scope lookup uses to separate local from global layouts.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Scopes
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	public static class LayoutLocationHelper
	{
		/// <summary>Whether the layout is kept in the project's own folder.</summary>
		public static bool IsLocalLayout(WebProject project, Layout layout)
		{
			if (project?.BaseFolderPath == null || layout == null)
			{
				return false;
			}

			// Trimming then adding one separator stops a sibling such as "C:\Site2" matching
			// project "C:\Site".
			var projectFolder = project.BaseFolderPath.FullName.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
			return layout.BaseFolderPath.FullName.StartsWith(projectFolder, System.StringComparison.OrdinalIgnoreCase);
		}
	}
}
