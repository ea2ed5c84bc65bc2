namespace NorvoFen.RuntimeBusinessLogic.Layouts.Variants
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using ZetaLongPaths;

	/// <summary>Reads the variants of a layout.</summary>
	public class ScopedVariantReadController
	{
		private readonly FolderScopeSearchContext _context;

		public ScopedVariantReadController(FolderScopeSearchContext context)
		{
			_context = context;
		}

		/// <summary>The variants in the layout's "variants" folder, by folder name; they take the layout's scope.</summary>
		public List<LayoutVariant> ReadAllVariants(Layout layout)
		{
			var result = new List<LayoutVariant>();
			var folder = layout?.VariantsFolderPath;
			if (folder != null && folder.Exists)
			{
				result.AddRange(folder.GetDirectories()
					.Where(d => d.CombineFile(LayoutVariant.ValuesFileName).Exists)
					.OrderBy(d => d.Name, System.StringComparer.OrdinalIgnoreCase)
					.Select(d => new LayoutVariant(d) { Scope = layout.Scope }));
			}

			// The project's own variants of a layout from elsewhere (the automatic variants that the
			// layout designer records) stand in the project's "layouts" folder.
			var project = _context?.Project;
			if (project != null && layout != null)
			{
				result.AddRange(ReadVariantsBeside(project.BaseFolderPath.CombineDirectory(FolderScopeController.ProjectLayoutsFolderName), layout, FolderScope.Automatic)
					.Where(v => result.All(r => !string.Equals(r.FolderNameIntelligent, v.FolderNameIntelligent, System.StringComparison.OrdinalIgnoreCase))));
			}

			return result;
		}

		/// <summary>
		/// The variants of the layout's folder inside another layouts folder (its variants folder
		/// named in any case), with the given scope.
		/// </summary>
		internal static List<LayoutVariant> ReadVariantsBeside(ZlpDirectoryInfo layoutsFolder, Layout layout, FolderScope scope)
		{
			var layoutFolder = layoutsFolder?.CombineDirectory(layout.FolderNameIntelligent);
			var variantsFolder = layoutFolder != null && layoutFolder.Exists
				? layoutFolder.GetDirectories().FirstOrDefault(d => string.Equals(d.Name, Layout.VariantsFolderName, System.StringComparison.OrdinalIgnoreCase))
				: null;
			return variantsFolder == null
				? new List<LayoutVariant>()
				: variantsFolder.GetDirectories()
					.Where(d => d.CombineFile(LayoutVariant.ValuesFileName).Exists)
					.OrderBy(d => d.Name, System.StringComparer.OrdinalIgnoreCase)
					.Select(d => new LayoutVariant(d) { Scope = scope })
					.ToList();
		}

		public bool HasAnyVariants(Layout layout)
		{
			return ReadAllVariants(layout).Count > 0;
		}
	}
}
