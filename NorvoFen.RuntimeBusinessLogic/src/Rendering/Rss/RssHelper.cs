namespace NorvoFen.RuntimeBusinessLogic.Rendering.Rss
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	public static class RssHelper
	{
		private const string WantDeleteRssKey = @"Rss.WantDeleteRss";

		/// <summary>
		/// Notes in the project that the feed, once published, is to be removed again (the user
		/// turned the feed off), or no longer (turned on again).
		/// </summary>
		public static void SetWantDeleteRss(WebProject project, bool wantDelete)
		{
			project.SettingsDynamic.PersistValue(WantDeleteRssKey, wantDelete);
		}
	}
}
