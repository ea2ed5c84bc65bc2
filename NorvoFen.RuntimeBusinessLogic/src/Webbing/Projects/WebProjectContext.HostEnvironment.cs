namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBase.Caching;
	using NorvoFen.RuntimeBusinessLogic.Persistance;
	using NorvoFen.RuntimeBusinessLogic.Preview;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

	public partial class WebProjectContext
	{
		/// <summary>The caches of the host.</summary>
		public ICachingEnvironment CachingEnvironment { get; set; }

		/// <summary>What the host keeps beyond the project (system cache).</summary>
		public IPersistanceEnvironment PersistanceEnvironment { get; set; }

		/// <summary>The addresses of the host's preview web server.</summary>
		public IPreviewOutputWebServerEnvironment PreviewOutputWebServerEnvironment { get; set; }

		/// <summary>Opens and expands addresses for the project.</summary>
		public IWebEnvironment WebEnvironment { get; set; }

		/// <summary>Told when the project's website was published; null in hosts that are not told.</summary>
		public IWebNotificationEnvironment WebNotificationEnvironment { get; set; }

		/// <summary>Whether the builds of the project profile their scripts.</summary>
		public ProfilerInfos ProfilerInfos { get; set; }
	}
}
