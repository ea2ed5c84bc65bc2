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

		/// <summary>The variants in the layout's "Variants" folder, by folder name; they take the layout's scope.</summary>
		public List<LayoutVariant> ReadAllVariants(Layout layout)
		{
			var folder = layout?.VariantsFolderPath;
			if (folder == null || !folder.Exists)
			{
				return new List<LayoutVariant>();
			}

			return folder.GetDirectories()
				.Where(d => d.CombineFile(LayoutVariant.ValuesFileName).Exists)
				.OrderBy(d => d.Name, System.StringComparer.OrdinalIgnoreCase)
				.Select(d => new LayoutVariant(d) { Scope = layout.Scope })
				.ToList();
		}

		public bool HasAnyVariants(Layout layout)
		{
			return ReadAllVariants(layout).Count > 0;
		}
	}
}
