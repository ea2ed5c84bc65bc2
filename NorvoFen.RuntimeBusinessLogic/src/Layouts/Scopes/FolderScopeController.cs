namespace NorvoFen.RuntimeBusinessLogic.Layouts.Scopes
{
	using System;
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// The folders of one scope for one kind of thing:
	/// <list type="bullet">
	/// <item>layouts: "layouts" in the project's folder (<see cref="FolderScope.Local"/>), the user's
	/// layouts folder (<see cref="FolderScope.Global"/>), "Layouts" in the program's folder
	/// (<see cref="FolderScope.Product"/>, where the default layout ships);</item>
	/// <item>article styles (widgets): "Widgets" in the project's folder (<see cref="FolderScope.PersonalLayout"/>),
	/// the user's widgets folder where the widget library is downloaded to (<see cref="FolderScope.Local"/>),
	/// "Widgets" in the project's layout (<see cref="FolderScope.LocalLayout"/> for a layout in the
	/// project, <see cref="FolderScope.GlobalLayout"/> for any other).</item>
	/// </list>
	/// Other scopes and kinds have no folders.
	/// </summary>
	public class FolderScopeController
	{
		/// <summary>The sub folder with the layouts in the program's folder.</summary>
		public const string LayoutsFolderName = @"Layouts";

		/// <summary>The sub folder with the project's own layouts and variants (the name the layout designer copies).</summary>
		public const string ProjectLayoutsFolderName = @"layouts";

		/// <summary>The sub folder with the article styles, in the project's folder and in a layout.</summary>
		public const string StylesFolderName = @"Widgets";

		private readonly FolderScopeSearchContext _context;

		public FolderScopeController(FolderScopeSearchContext context)
		{
			_context = context;
		}

		/// <summary>The program's own layouts, beside its files.</summary>
		public static ZlpDirectoryInfo ProductLayoutsFolder =>
			new ZlpDirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).CombineDirectory(LayoutsFolderName);

		/// <summary>The project templates that ship with the program, beside its files.</summary>
		public static ZlpDirectoryInfo ProductProjectTemplatesFolder =>
			new ZlpDirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).CombineDirectory(@"ProjectTemplates");

		/// <summary>The folders of a scope; with <paramref name="create"/> the missing ones are created.</summary>
		public List<ZlpDirectoryInfo> GetFolders(FolderScope scope, FolderKind kind, bool create)
		{
			var result = new List<ZlpDirectoryInfo>();
			var folder = getFolder(scope, kind);
			if (folder != null)
			{
				if (create && !folder.Exists)
				{
					folder.Create();
				}

				result.Add(folder);
			}

			return result;
		}

		private ZlpDirectoryInfo getFolder(FolderScope scope, FolderKind kind)
		{
			var project = _context.Project != null && _context.Project.IsLoaded ? _context.Project : null;
			var storage = _context.GlobalFolderEnvironment?.FolderStorageManager;

			switch (kind)
			{
				case FolderKind.Layouts:
				case FolderKind.Layout:
				case FolderKind.WorkAndGlobal:
				case FolderKind.AllFolders:
					switch (scope)
					{
						case FolderScope.Local:
							return project?.BaseFolderPath.CombineDirectory(ProjectLayoutsFolderName);
						case FolderScope.Global:
							return storage?.GlobalLayoutsFolder;
						case FolderScope.Product:
							return ProductLayoutsFolder;
						default:
							return null;
					}

				case FolderKind.Styles:
					switch (scope)
					{
						case FolderScope.PersonalLayout:
							return project?.BaseFolderPath.CombineDirectory(StylesFolderName);
						case FolderScope.Local:
							return storage?.WidgetsFolder;
						case FolderScope.LocalLayout:
						case FolderScope.GlobalLayout:
							var layout = _context.Layout;
							if (layout == null ||
							    (scope == FolderScope.LocalLayout) != LayoutLocationHelper.IsLocalLayout(project, layout))
							{
								return null;
							}

							return layout.BaseFolderPath.CombineDirectory(StylesFolderName);
						default:
							return null;
					}

				case FolderKind.Variant:
					if (scope != FolderScope.LocalLayout && scope != FolderScope.GlobalLayout)
					{
						return null;
					}

					var variantsLayout = _context.Layout;
					if (variantsLayout == null ||
					    (scope == FolderScope.LocalLayout) != LayoutLocationHelper.IsLocalLayout(project, variantsLayout))
					{
						return null;
					}

					return variantsLayout.VariantsFolderPath;

				case FolderKind.ProjectTemplates:
				case FolderKind.ProjectTemplate:
					switch (scope)
					{
						case FolderScope.Global:
							return storage?.GlobalProjectTemplatesFolder;
						case FolderScope.Product:
							return ProductProjectTemplatesFolder;
						default:
							return null;
					}

				default:
					return null;
			}
		}
	}
}
