namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	public partial class WebProject
	{
		private WebProjectSettingsImages _settingsImages;

		/// <summary>How the project takes in images; read from the project's database when first used.</summary>
		public WebProjectSettingsImages SettingsImages
		{
			get
			{
				if (_settingsImages == null && IsLoaded)
				{
					var settings = new WebProjectSettingsImages(this);
					settings.Load();
					_settingsImages = settings;
				}
				return _settingsImages;
			}
		}

		/// <summary>Writes the image settings too when the general settings are stored (the settings dialog changes both).</summary>
		internal void storeLoadedSettingsImages()
		{
			_settingsImages?.Store();
		}
	}
}
