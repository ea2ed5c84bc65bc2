namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System;
	using System.Globalization;
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The server backend settings of a project (whether its website's backend keeps a copy of the
	/// project, when it was last synced), kept in the project's dynamic settings.
	/// </summary>
	public class ServerBackendSettingsController
	{
		private const string Prefix = @"ServerBackend.";

		private readonly WebProject _project;
		private readonly IGlobalFolderEnvironment _globalFolderEnvironment;

		public ServerBackendSettingsController(WebProject project, IGlobalFolderEnvironment globalFolderEnvironment)
		{
			_project = project;
			_globalFolderEnvironment = globalFolderEnvironment;
		}

		public bool IsServerBackendMode
		{
			get { return ConvertHelper.ToBoolean(read(nameof(IsServerBackendMode))); }
			set { _project.SettingsDynamic.PersistValue(Prefix + nameof(IsServerBackendMode), value); }
		}

		/// <summary>As <see cref="IsServerBackendMode"/>; false without a loaded project.</summary>
		public bool SafeIsServerBackendMode => _project != null && _project.IsLoaded && IsServerBackendMode;

		public bool DidEverSuccessfullyPublishFullServerBackend => ConvertHelper.ToBoolean(read(nameof(DidEverSuccessfullyPublishFullServerBackend)));

		public DateTime LastSyncedFromServer => readDate(nameof(LastSyncedFromServer));

		public DateTime LastSyncedToServer => readDate(nameof(LastSyncedToServer));

		/// <summary>The token the backend knows the project by; null before the first full publish.</summary>
		public string MyProjectToken => read(nameof(MyProjectToken));

		/// <summary>The key the project's calls to its backend carry; null before one was made.</summary>
		public string ServerApiKey => read(@"ServerApiKey");

		/// <summary>Gives the project a new key for calls to its backend (the old one no longer works).</summary>
		public void GenerateNewServerApiKey()
		{
			_project.SettingsDynamic.PersistValue(Prefix + @"ServerApiKey", Guid.NewGuid().ToString(@"N"));
		}

		private string read(string name)
		{
			return _project.SettingsDynamic.RetrieveValue(Prefix + name);
		}

		private DateTime readDate(string name)
		{
			return DateTime.TryParse(read(name), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var date) ? date : DateTime.MinValue;
		}
	}
}
