namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using ZetaLongPaths;

	public static class LayoutSelectionController
	{
		/// <summary>
		/// The layouts in the folders found (each sub folder that holds a layout.json), in the
		/// order of the folders. Without <paramref name="includeIncomplete"/> a layout without page
		/// templates is left out.
		/// </summary>
		public static IEnumerable<Layout> GetAllLayouts(FolderScopeSearchFolders folders, bool includeIncomplete = true)
		{
			foreach (var folder in folders)
			{
				foreach (var layoutFolder in folder.FolderPath.GetDirectories().OrderBy(d => d.Name, System.StringComparer.OrdinalIgnoreCase))
				{
					if (!layoutFolder.CombineFile(LayoutConfiguration.FileName).Exists)
					{
						continue;
					}

					var layout = new Layout(layoutFolder) { Scope = folder.Scope };
					if (includeIncomplete || (layout.TemplatesFolderPath.Exists && layout.TemplatesFolderPath.GetFiles(@"*.html").Any()))
					{
						yield return layout;
					}
				}
			}
		}
	}
}
