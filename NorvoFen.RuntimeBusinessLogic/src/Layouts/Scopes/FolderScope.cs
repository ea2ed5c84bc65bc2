namespace NorvoFen.RuntimeBusinessLogic.Layouts.Scopes
{
	using System.ComponentModel;

	/// <summary>
	/// Where a layout, a variant or an article style (widget) is kept. The ones the folders are
	/// searched in: <see cref="Local"/> (layouts: in the project's folder; styles: the user's widget
	/// library), <see cref="LocalLayout"/> and <see cref="GlobalLayout"/> (in the project's layout),
	/// <see cref="PersonalLayout"/> (styles in the project's folder), <see cref="Global"/> (the user's
	/// storage folder) and <see cref="Product"/> (the
	/// layouts the program ships in its installation folder); see <see cref="FolderScopeController"/>. The other values name places that have no
	/// folder of their own here.
	/// </summary>
	public enum FolderScope
	{
		Unknown,
		None,
		[Description(@"Projekt")]
		Local,
		[Description(@"Layout des Projekts")]
		LocalLayout,
		[Description(@"Layout")]
		GlobalLayout,
		[Description(@"Persönlich")]
		PersonalLayout,
		[Description(@"Global")]
		Global,
		[Description(@"Programm")]
		Product,
		Memory,
		User,
		ProductLayout,
		CommonLayout,
		Pool,
		Image,
		Content,
		GlobalFixed,
		Automatic,
		LocalFile,
		MyTemplates,
		Application,
		ReadOnlyLayout,
		Scopeless,
		Published,
		Installation,
		Manufacturer,
		MyProjects,
		SubWebPresentationOrArticle,
		SharedLayout,
		System,
		ProjectRoot,
		Project,
		Common,
		Layout
	}

	/// <summary>What is searched for in the folders of a <see cref="FolderScope"/>.</summary>
	public enum FolderKind
	{
		/// <summary>Folders holding one sub folder per layout.</summary>
		Layouts,
		Layout,

		/// <summary>The layouts of the project and of the user (not the ones the program ships).</summary>
		WorkAndGlobal,

		/// <summary>The layouts of every scope.</summary>
		AllFolders,

		/// <summary>Folders holding one sub folder per article style (widget).</summary>
		Styles,
		ProjectTemplates,
		ProjectTemplate,
		Data,
		VariantCommon,
		LayoutPreviewResources,
		VariantPreviewResources,
		Variant,
		SubGroupDirectory
	}

	/// <summary>The order of the folders that <see cref="FolderScopeSearchHelper.GetFolders"/> returns.</summary>
	public enum FolderSortOrder
	{
		/// <summary>By scope: the project first, then the user, then the program.</summary>
		PerScope,

		/// <summary>By the name of the folder.</summary>
		Name,
		Ascending,
		AlternatingUserSystem,

		/// <summary>The user's folders first, then the project's.</summary>
		GlobalThanWorkFolders,
		ProSpot
	}

	/// <summary>What an editor is opened for.</summary>
	public enum OpenFor
	{
		Normal,
		New,
		Copy
	}
}
