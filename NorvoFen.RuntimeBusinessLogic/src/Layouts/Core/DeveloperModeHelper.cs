namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Whether a project is in the layout developer mode (the layout's files are watched and the
	/// preview reloads when they change); kept in the project's settings.
	/// </summary>
	public static class DeveloperModeHelper
	{
		private const string SettingName = @"Layout.DeveloperModeActive";

		public static bool IsDeveloperModeActive(WebProject project)
		{
			return project != null && project.IsLoaded && project.ReadSetting(SettingName) == bool.TrueString;
		}

		public static void SetDeveloperModeActive(WebProject project, bool active)
		{
			if (project != null && project.IsLoaded)
			{
				project.WriteSetting(SettingName, active ? bool.TrueString : null);
			}
		}
	}
}
