namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	/// <summary>
	/// The general settings of a project (its title, its web address), kept in the project's
	/// database; <see cref="Store"/> writes them, <see cref="Load"/> reads them again.
	/// </summary>
	public sealed partial class WebProjectSettingsGeneral
	{
		private const string Prefix = @"General.";

		private readonly WebProject _project;

		internal WebProjectSettingsGeneral(WebProject project)
		{
			_project = project;
		}

		public string Title { get; set; }

		/// <summary>The web address of the published site, without protocol ("www.example.org").</summary>
		public string WwwAddress { get; set; }

		/// <summary>The folder of the project.</summary>
		public ZetaLongPaths.ZlpDirectoryInfo BaseFolder => _project.BaseFolderPath;

		public void Load()
		{
			Title = _project.ReadSetting(Prefix + nameof(Title));
			WwwAddress = _project.ReadSetting(Prefix + nameof(WwwAddress));
			loadUserManagement();
			loadRss();
			loadSettings();
		}

		public void Store()
		{
			_project.WriteSetting(Prefix + nameof(Title), Title);
			_project.WriteSetting(Prefix + nameof(WwwAddress), WwwAddress);
			storeUserManagement();
			storeRss();
			storeSettings();
		}

		partial void loadUserManagement();

		partial void storeUserManagement();

		partial void loadRss();

		partial void loadSettings();

		partial void storeSettings();

		partial void storeRss();
	}
}
