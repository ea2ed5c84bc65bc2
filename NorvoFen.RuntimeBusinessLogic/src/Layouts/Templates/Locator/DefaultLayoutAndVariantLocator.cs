/*
 * Finds a project's layout by matching the folder name it is set to among all layouts that a
 * folder-scope search finds, and reads a layout's variants through the same search context. The
 * public constructor leaves the context null, so each call builds one from the project's global
 * folder environment; the internal constructor fixes one context for both lookups.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Finds the layout a project names (<see cref="WebProjectSettingsLayout.LayoutFolderName"/>)
	/// in the layout folders: the project's own first, then the user's, then the program's. A
	/// project that names no layout uses the program's default layout.
	/// </summary>
	public class DefaultLayoutAndVariantLocator : LayoutAndVariantLocatorBase
	{
		private readonly FolderScopeSearchContext _searchContext;

		public DefaultLayoutAndVariantLocator(WebProject project)
			: base(project)
		{
		}

		internal DefaultLayoutAndVariantLocator(WebProject project, FolderScopeSearchContext searchContext)
			: base(project)
		{
			_searchContext = searchContext;
		}

		public override Layout GetLayout(bool throwIfNotFound)
		{
			var project = Project;
			// A missing or unloaded project gives null even when throwIfNotFound is set, so no
			// exception is thrown here.
			if (project == null || !project.IsLoaded)
			{
				return null;
			}

			var name = project.SettingsLayout.LayoutFolderName;
			if (string.IsNullOrEmpty(name))
			{
				return LayoutController.GetDefaultLayout(project);
			}

			var context = _searchContext ?? new FolderScopeSearchContext(
				project.Context.GlobalFolderEnvironment, null, null, project, null, null);
			// Folder names compare case-insensitively, and the first match in the order
			// GetAllLayouts gives wins, so a later layout with the same folder name is never
			// reached.
			var layout = new FolderScopeSearchHelper(context).GetFolders(FolderKind.Layouts).GetAllLayouts()
				.FirstOrDefault(l => string.Equals(l.FolderName, name, StringComparison.OrdinalIgnoreCase));

			if (layout == null && throwIfNotFound)
			{
				throw new LayoutNotFoundException(project, name);
			}

			return layout;
		}

		protected override List<LayoutVariant> ReadAllVariants(Layout layout)
		{
			return new ScopedVariantReadController(_searchContext ?? new FolderScopeSearchContext(
				Project?.Context.GlobalFolderEnvironment, null, null, Project, null, null)).ReadAllVariants(layout);
		}
	}
}
