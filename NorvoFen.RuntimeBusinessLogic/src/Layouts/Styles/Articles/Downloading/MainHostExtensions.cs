namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading
{
	using NorvoFen.RuntimeBase.Caching;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
	using NorvoFen.RuntimeBusinessLogic.Persistance;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	public static class MainHostExtensions
	{
		/// <summary>
		/// Opens a project besides the host's own one (to read it, to import from it or to upgrade
		/// it), with the host's environments; the caller closes it.
		/// </summary>
		public static WebProject SimpleLoadWebProject(this IGlobalFolderEnvironment host, ZlpFileOrDirectoryInfo fileOrFolderPath, ReadOnlyMode readOnlyMode)
		{
			var project = new WebProject(
				new WebProjectContext
				{
					GlobalFolderEnvironment = host,
					CachingEnvironment = host as ICachingEnvironment,
					PersistanceEnvironment = host as IPersistanceEnvironment
				},
				readOnlyMode);
			project.Context.LayoutAndVariantLocator = new DefaultLayoutAndVariantLocator(project);
			project.Load(fileOrFolderPath);
			return project;
		}

		public static WebProject SimpleLoadWebProject(this IGlobalFolderEnvironment host, string fileOrFolderPath, ReadOnlyMode readOnlyMode = ReadOnlyMode.None)
		{
			return SimpleLoadWebProject(host, new ZlpFileOrDirectoryInfo(fileOrFolderPath), readOnlyMode);
		}
	}
}
