namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

	public sealed partial class WebProjectSettingsGeneral
	{
		private WebUser _currentUser;

		/// <summary>
		/// The user the project is worked on as: the one who logged on, else the project's
		/// administrator (<see cref="UserManager.GetDefaultUser"/>); null while no project is loaded.
		/// </summary>
		public WebUser CurrentUser
		{
			get
			{
				if (_currentUser == null && _project.IsLoaded)
				{
					_currentUser = _project.UserManager.GetDefaultUser();
				}

				return _project.IsLoaded ? _currentUser : null;
			}
			set { _currentUser = value; }
		}

		/// <summary>
		/// Whether the project's user management is off (the default): then every user may do
		/// everything. Stored with <see cref="Store"/>.
		/// </summary>
		public bool UserManagementDisabled { get; set; } = true;

		partial void loadUserManagement()
		{
			_currentUser = null;
			UserManagementDisabled = _project.ReadSetting(Prefix + nameof(UserManagementDisabled)) != @"False";
			loadActiveDirectory();
		}

		partial void storeUserManagement()
		{
			_project.WriteSetting(Prefix + nameof(UserManagementDisabled), UserManagementDisabled.ToString());
			storeActiveDirectory();
		}
	}
}
