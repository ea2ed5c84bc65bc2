namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Rendering
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// After the layout designer closed or a website was made: when the web fonts the project
	/// needs changed, all its pages must be generated again (they name the fonts they load).
	/// </summary>
	public class WebFontsAfterLayoutEditorCloseHandler
	{
		private readonly WebProject _project;

		public WebFontsAfterLayoutEditorCloseHandler(WebProject project)
		{
			_project = project;
		}

		/// <returns>Whether the web fonts changed (and the pages were marked).</returns>
		public bool CheckHandleLayoutEditorClose()
		{
			return MarkAllPagesDirtyIfFontsChanged(_project, StoreInformation.All);
		}

		/// <returns>Whether the new website needs web fonts (and its pages were marked).</returns>
		public bool CheckHandleNewWebsiteCreatedOrImported()
		{
			return MarkAllPagesDirtyIfFontsChanged(_project, StoreInformation.All);
		}

		internal static bool MarkAllPagesDirtyIfFontsChanged(WebProject project, StoreInformation storeInformation)
		{
			if (!new FontsUsageController(project).CheckNotifyPossibleWebFontsChanged(false))
			{
				return false;
			}

			foreach (var page in project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, storeInformation))
			{
				project.PageManager.StorePageBuildState(page, PageBuildState.BuildRequired, storeInformation);
			}

			return true;
		}
	}

	/// <summary>After the layout designer stored a value: the pages are marked when the web fonts changed.</summary>
	public class WebFontsAfterItemStoreHandler
	{
		private readonly WebProject _project;
		private readonly StoreInformation _storeInformation;

		public WebFontsAfterItemStoreHandler(WebProject project, StoreInformation storeInformation)
		{
			_project = project;
			_storeInformation = storeInformation;
		}

		public bool CheckHandle()
		{
			return WebFontsAfterLayoutEditorCloseHandler.MarkAllPagesDirtyIfFontsChanged(_project, _storeInformation);
		}
	}
}
