namespace NorvoFen.RuntimeBusinessLogic.Layouts.Scopes
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using ZetaLongPaths;

	/// <summary>Finds the existing folders of all scopes for one kind of thing.</summary>
	public class FolderScopeSearchHelper
	{
		private readonly FolderScopeSearchContext _context;

		public FolderScopeSearchHelper(FolderScopeSearchContext context)
		{
			_context = context;
		}

		/// <summary>
		/// The existing folders of <paramref name="kind"/>, from the scope searched first to the last:
		/// the project, its layout, the user, the program. Folder paths given in
		/// <paramref name="additionalFolderPaths"/> come last, without a scope.
		/// </summary>
		public FolderScopeSearchFolders GetFolders(
			FolderKind kind,
			FolderSortOrder sortOrder = FolderSortOrder.PerScope,
			params string[] additionalFolderPaths)
		{
			var controller = new FolderScopeController(_context);
			var result = new FolderScopeSearchFolders();
			foreach (var scope in getScopes(kind))
			{
				result.AddRange(controller.GetFolders(scope, kind, false)
					.Where(f => f.Exists)
					.Select(f => new FolderScopeSearchFolder(scope, kind, f)));
			}

			if (additionalFolderPaths != null)
			{
				result.AddRange(additionalFolderPaths.Select(p => new ZlpDirectoryInfo(p)).Where(f => f.Exists)
					.Select(f => new FolderScopeSearchFolder(FolderScope.Unknown, kind, f)));
			}

			switch (sortOrder)
			{
				case FolderSortOrder.Name:
					return new FolderScopeSearchFolders(result.OrderBy(f => f.FolderPath.Name, System.StringComparer.OrdinalIgnoreCase));
				case FolderSortOrder.GlobalThanWorkFolders:
					return new FolderScopeSearchFolders(result.OrderBy(f => f.Scope == FolderScope.Global ? 0 : 1));
				default:
					return result;
			}
		}

		private static IEnumerable<FolderScope> getScopes(FolderKind kind)
		{
			switch (kind)
			{
				case FolderKind.Layouts:
				case FolderKind.Layout:
				case FolderKind.AllFolders:
					return new[] { FolderScope.Local, FolderScope.Global, FolderScope.Product };
				case FolderKind.WorkAndGlobal:
					return new[] { FolderScope.Local, FolderScope.Global };
				case FolderKind.Styles:
					return new[] { FolderScope.PersonalLayout, FolderScope.LocalLayout, FolderScope.GlobalLayout, FolderScope.Local };
				case FolderKind.ProjectTemplates:
				case FolderKind.ProjectTemplate:
					return new[] { FolderScope.Global, FolderScope.Product };
				case FolderKind.Variant:
					return new[] { FolderScope.LocalLayout, FolderScope.GlobalLayout };
				default:
					return new FolderScope[0];
			}
		}
	}

	/// <summary>A folder found in a scope.</summary>
	public class FolderScopeSearchFolder
	{
		public FolderScopeSearchFolder(FolderScope scope, FolderKind kind, ZlpDirectoryInfo folderPath)
		{
			Scope = scope;
			Kind = kind;
			FolderPath = folderPath;
		}

		public FolderScope Scope { get; }

		public FolderKind Kind { get; }

		public ZlpDirectoryInfo FolderPath { get; }
	}

	/// <summary>The folders found, in the order searched.</summary>
	public class FolderScopeSearchFolders : List<FolderScopeSearchFolder>
	{
		public FolderScopeSearchFolders()
		{
		}

		public FolderScopeSearchFolders(IEnumerable<FolderScopeSearchFolder> folders)
			: base(folders)
		{
		}

		/// <summary>The variants in these (variants) folders: their sub folders that hold a values file, with the folder's scope.</summary>
		public IEnumerable<Variants.LayoutVariant> GetAllVariants()
		{
			return this.SelectMany(f => f.FolderPath.GetDirectories()
				.Where(d => d.CombineFile(Variants.LayoutVariant.ValuesFileName).Exists)
				.OrderBy(d => d.Name, System.StringComparer.OrdinalIgnoreCase)
				.Select(d => new Variants.LayoutVariant(d) { Scope = f.Scope }));
		}

		/// <summary>The layouts in these folders (see <see cref="LayoutSelectionController.GetAllLayouts"/>).</summary>
		public IEnumerable<Layout> GetAllLayouts(bool includeIncomplete = true)
		{
			return LayoutSelectionController.GetAllLayouts(this, includeIncomplete);
		}
	}
}
