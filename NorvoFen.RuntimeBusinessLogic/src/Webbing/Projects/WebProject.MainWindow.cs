namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System.Threading;
	using NorvoFen.RuntimeBase.ThreadPooling;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Cloud;

	public partial class WebProject
	{
		private KeepAliveManager _keepAliveManager;
		private CloudManager _cloudManager;

		/// <summary>Keeps the project database's connection alive while the main window is idle.</summary>
		public KeepAliveManager KeepAliveManager => _keepAliveManager ?? (_keepAliveManager = new KeepAliveManager(this));

		/// <summary>The lock of a project in a cloud-synchronized folder.</summary>
		public CloudManager CloudManager => _cloudManager ?? (_cloudManager = new CloudManager(this));

		/// <summary>Whether the website was ever published (set when a publishing finished; a setting of the project).</summary>
		public bool WasEverPublished
		{
			get => IsLoaded && string.Equals(ReadSetting(@"Publishing.WasEverPublished"), bool.TrueString, System.StringComparison.OrdinalIgnoreCase);
			set => WriteSetting(@"Publishing.WasEverPublished", value ? bool.TrueString : null);
		}

		/// <summary>
		/// Whether the configuration changed so that the pages are to be built again (kept with the
		/// project's free values; written with <see cref="WebProjectSettingsDynamic.Flush"/>).
		/// </summary>
		public bool BuildStateModified
		{
			get => string.Equals(SettingsDynamic.RetrieveValue(@"BuildStateModified"), bool.TrueString, System.StringComparison.OrdinalIgnoreCase);
			set => SettingsDynamic[@"BuildStateModified"] = value ? bool.TrueString : null;
		}

		/// <summary>Closes the project as <see cref="Close(WaitFinishedInfo, bool)"/> and then signals <paramref name="finished"/> (also when closing throws).</summary>
		public void Close(WaitFinishedInfo waitFinished, bool sync, ManualResetEventSlim finished)
		{
			try
			{
				Close(waitFinished, sync);
			}
			finally
			{
				finished?.Set();
			}
		}
	}
}
