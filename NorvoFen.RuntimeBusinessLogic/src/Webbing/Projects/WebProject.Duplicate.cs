namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using ZetaLongPaths;

	public partial class WebProject
	{
		/// <summary>
		/// A second project object of the same context on the same folder (loaded when this one is),
		/// so that settings changed on one do not reach the other until stored.
		/// </summary>
		public WebProject SimpleDuplicate()
		{
			var duplicate = new WebProject(Context, ReadOnlyMode);
			if (IsLoaded)
			{
				duplicate.Load(new ZlpFileOrDirectoryInfo(BaseFolderPath));
			}

			return duplicate;
		}

		/// <summary>
		/// Forgets what the project keeps in memory for as long as it is open (the cached global
		/// attribute values and the styles read for the widget selection), so that they are read
		/// again, e.g. after its layout changed.
		/// </summary>
		public void ClearLifetimeStorages()
		{
			_attributeManager?.ForgetCache();
			_widgetSelectionCacheManager?.Refill(false);
		}
	}
}
