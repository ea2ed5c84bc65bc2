namespace NorvoFen.RuntimeBusinessLogic.Layouts.Scopes
{
	using NorvoFen.RuntimeBase.Caching;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.RuntimeBusinessLogic.Persistance;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// What the folders of the scopes are searched with: the user's storage folders, the project
	/// (for its own folders) and its layout and variant (for the folders beside them). Without a
	/// layout the project's layout is taken.
	/// </summary>
	public class FolderScopeSearchContext
	{
		private Layout _layout;
		private bool _layoutLookedUp;

		public FolderScopeSearchContext(
			IGlobalFolderEnvironment globalFolderEnvironment,
			ICachingEnvironment cachingEnvironment,
			IPersistanceEnvironment persistanceEnvironment,
			WebProject project)
			: this(globalFolderEnvironment, cachingEnvironment, persistanceEnvironment, project, null, null)
		{
		}

		public FolderScopeSearchContext(
			IGlobalFolderEnvironment globalFolderEnvironment,
			ICachingEnvironment cachingEnvironment,
			IPersistanceEnvironment persistanceEnvironment,
			WebProject project,
			Layout layout,
			LayoutVariant variant)
		{
			GlobalFolderEnvironment = globalFolderEnvironment;
			CachingEnvironment = cachingEnvironment;
			PersistanceEnvironment = persistanceEnvironment;
			Project = project;
			_layout = layout;
			_layoutLookedUp = layout != null;
			Variant = variant;
		}

		public IGlobalFolderEnvironment GlobalFolderEnvironment { get; }

		public ICachingEnvironment CachingEnvironment { get; }

		public IPersistanceEnvironment PersistanceEnvironment { get; }

		/// <summary>The project whose folders are searched; null for none.</summary>
		public WebProject Project { get; }

		public LayoutVariant Variant { get; }

		public bool AllowCaching { get; set; }

		/// <summary>The layout whose folders are searched: the one given, else the project's.</summary>
		public Layout Layout
		{
			get
			{
				if (!_layoutLookedUp)
				{
					_layoutLookedUp = true;
					if (Project != null && Project.IsLoaded)
					{
						_layout = new Templates.Locator.DefaultLayoutAndVariantLocator(Project, this).GetLayout(false);
					}
				}

				return _layout;
			}
		}
	}
}
