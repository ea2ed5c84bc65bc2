namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching;

	public partial class WebProject
	{
		private WebProjectSettingsLayout _settingsLayout;
		private WidgetSelectionCacheManager _widgetSelectionCacheManager;

		/// <summary>The layout and variant the project uses; read when the project is loaded.</summary>
		public WebProjectSettingsLayout SettingsLayout => _settingsLayout ?? (_settingsLayout = new WebProjectSettingsLayout(this));

		/// <summary>The article styles the project offers for inserting.</summary>
		public WidgetSelectionCacheManager WidgetSelectionCacheManager =>
			_widgetSelectionCacheManager ?? (_widgetSelectionCacheManager = new WidgetSelectionCacheManager(this));
	}
}
