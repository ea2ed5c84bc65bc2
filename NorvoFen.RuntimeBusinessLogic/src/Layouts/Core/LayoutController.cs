namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	public static partial class LayoutController
	{
		/// <summary>The folder name of the layout the program ships; a project that names no layout uses it.</summary>
		public const string DefaultLayoutFolderName = @"Standard";

		/// <summary>The layout the program ships in its own layouts folder; null when it is missing.</summary>
		public static Layout GetDefaultLayout(WebProject project)
		{
			var folder = FolderScopeController.ProductLayoutsFolder.CombineDirectory(DefaultLayoutFolderName);
			return folder.CombineFile(LayoutConfiguration.FileName).Exists
				? new Layout(folder) { Scope = FolderScope.Product }
				: null;
		}
	}
}
