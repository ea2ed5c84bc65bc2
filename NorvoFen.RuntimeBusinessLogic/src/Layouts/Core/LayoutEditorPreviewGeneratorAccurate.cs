namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Text;
	using EltaTor.Common.IO;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.RuntimeBusinessLogic.Preview;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
	using ZetaLongPaths;

	/// <summary>
	/// Renders the preview of the layout editor: the page selected in the page tree (else the
	/// project's first page), as the build renders it, from the layout being edited (the project's
	/// locator points at the working copy while the editor is open), into a folder of its own that
	/// the layout preview web server serves.
	/// </summary>
	public class LayoutEditorPreviewGeneratorAccurate
	{
		/// <summary>
		/// For <c>MemCacheManager.InvalidateData</c>: removes the cached values of a rendering and keeps
		/// those of the widgets (keys starting with <see cref="WidgetsMemCacheKeyPrefix"/>).
		/// </summary>
		public static readonly Func<string, bool> MemCacheClearerWidgetsPreserver =
			key => key == null || !key.StartsWith(WidgetsMemCacheKeyPrefix, StringComparison.OrdinalIgnoreCase);

		public const string WidgetsMemCacheKeyPrefix = @"widget";

		private readonly IPreviewOutputWebServerEnvironment _environment;
		private readonly WebProject _project;
		private readonly int _selectedPageID;
		private readonly ProfilerInfos _profilerInfos;
		private Ref<Layout> _layout;
		private Ref<LayoutVariant> _variant;

		public LayoutEditorPreviewGeneratorAccurate(
			IPreviewOutputWebServerEnvironment environment,
			WebProject project,
			int selectedPageID,
			string previewOutputBaseFolderPath,
			ProfilerInfos profilerInfos)
		{
			_environment = environment;
			_project = project;
			_selectedPageID = selectedPageID;
			_profilerInfos = profilerInfos;
			PreviewBaseFolderPath = new ZlpDirectoryInfo(previewOutputBaseFolderPath);
		}

		/// <summary>The folder the preview is written to.</summary>
		public ZlpDirectoryInfo PreviewBaseFolderPath { get; }

		/// <summary>The page file of the last <see cref="CreatePreview"/>.</summary>
		public ZlpFileInfo PreviewFilePath { get; private set; }

		public void Initialize(Ref<Layout> layout, Ref<LayoutVariant> variant)
		{
			_layout = layout;
			_variant = variant;
		}

		public void Uninitialize()
		{
			_layout = null;
			_variant = null;
		}

		public void CreatePreview(Cancelable cancelable)
		{
			if (_layout?.Value == null)
			{
				throw new InvalidOperationException(@"The preview generator is not initialized.");
			}

			cancelable?.CheckThrowCancel();
			var page = getPreviewPage();

			PreviewBaseFolderPath.Create();
			string html;
			string relativePath;
			if (page == null)
			{
				relativePath = @"index.html";
				html = @"<!DOCTYPE html><html><head><meta charset=""utf-8"" /><title>" +
				       System.Web.HttpUtility.HtmlEncode(_layout.Value.Name) + @"</title></head><body></body></html>";
			}
			else
			{
				relativePath = RenderEngine.GetPageFileRelativePath(page);
				html = RenderEngine.RenderPageFromTemplate(_project, page) ?? RenderEngine.renderPage(_project, page);
			}

			cancelable?.CheckThrowCancel();
			var file = new ZlpFileInfo(ZlpPathHelper.Combine(PreviewBaseFolderPath.FullName, relativePath));
			file.Directory.Create();
			File.WriteAllText(file.FullName, html, Encoding.UTF8);
			PreviewFilePath = file;

			LogCentral.Current.Info($"Layout preview of '{_layout.Value.Name}'{(_variant?.Value == null ? string.Empty : $" ('{_variant.Value.Name}')")} written to '{file.FullName}'.");
		}

		private WebPage getPreviewPage()
		{
			var manager = _project.PageManager;
			var page = _selectedPageID > 0 ? manager.GetPageByID(_selectedPageID) : null;
			if (page != null && !page.IsEmpty) return page;

			return manager.GetPageChildPages(manager.GetFirstProjectFolder(), PageActiveMode.ActiveOnly, PageVisibleMode.All).FirstOrDefault();
		}
	}
}
