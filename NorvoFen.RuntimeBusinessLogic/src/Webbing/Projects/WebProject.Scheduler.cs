namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

	public partial class WebProject
	{
		private WebProjectSettingsPublishing _settingsPublishing;

		/// <summary>Where the project's website is published to, read from the project's database when first asked for.</summary>
		public WebProjectSettingsPublishing SettingsPublishing
		{
			get
			{
				if (_settingsPublishing == null)
				{
					_settingsPublishing = new WebProjectSettingsPublishing(this);
					_settingsPublishing.Load();
				}
				return _settingsPublishing;
			}
		}
	}
}
