namespace NorvoFen.RuntimeBusinessLogic.Rendering.Engine
{
	using System;
	using NorvoFen.RuntimeBase.Caching;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Gui;
	using NorvoFen.RuntimeBusinessLogic.Persistance;
	using NorvoFen.RuntimeBusinessLogic.Preview;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental.FreewareVersionNotices;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>What a <see cref="RenderEngine"/> renders with: the project, the host's environments and where it reports.</summary>
	public partial class RenderEngineContext
	{
		public WebProject WebProject { get; set; }

		public IRenderGui Gui { get; set; }

		public IGuiServices GuiServices { get; set; }

		public IPersistanceEnvironment PersistanceEnvironment { get; set; }

		public IPreviewOutputWebServerEnvironment PreviewOutputWebServerEnvironment { get; set; }

		public IFreewareVersionNoticeFetcher FreewareVersionNotifyFetcher { get; set; }

		public IGlobalFolderEnvironment GlobalFolderEnvironment { get; set; }

		public ICachingEnvironment CachingEnvironment { get; set; }

		/// <summary>Checks the shop before a build; null when there is nothing to check.</summary>
		public Action ShopValidation { get; set; }
	}
}
