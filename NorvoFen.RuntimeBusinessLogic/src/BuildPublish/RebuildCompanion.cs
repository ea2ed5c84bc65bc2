namespace NorvoFen.RuntimeBusinessLogic.BuildPublish
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Remembers in the project that its next build must render everything (after a change that
	/// touches every page); the build that honours it resets it.
	/// </summary>
	public class RebuildCompanion
	{
		private const string SettingName = @"BuildPublish.NextBuildHasRebuildAllFlag";

		private readonly WebProject _project;

		public RebuildCompanion(WebProject project)
		{
			_project = project;
		}

		public bool GetNextBuildHasRebuildAllFlag()
		{
			return _project.ReadSetting(SettingName) == bool.TrueString;
		}

		public void SetNextBuildHasRebuildAllFlag()
		{
			_project.WriteSetting(SettingName, bool.TrueString);
		}

		public bool GetAndResetNextBuildHasRebuildAllFlag()
		{
			var rebuildAll = GetNextBuildHasRebuildAllFlag();
			if (rebuildAll)
			{
				_project.WriteSetting(SettingName, null);
			}
			return rebuildAll;
		}
	}
}
