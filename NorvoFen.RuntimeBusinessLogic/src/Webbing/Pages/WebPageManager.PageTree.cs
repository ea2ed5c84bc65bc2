namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using ZetaLongPaths;

	/// <summary>Where the build writes a page, as the page tree and the preview ask for it (<see cref="RenderEngine.GetPageFileRelativePath"/>).</summary>
	public partial class WebPageManager
	{
		/// <summary>The name of the page's output file, without its folder ("about.html"); the preview uses the same name.</summary>
		public static string GetUndecoratedPageOutputFileName(WebPage page, Layout layout, bool preview)
		{
			return page == null ? string.Empty : ZlpPathHelper.GetFileNameFromFilePath(RenderEngine.GetPageFileRelativePath(page));
		}

		/// <summary>The folder of a page in the website from its project folder's root folder and its own folder ("/en/about/").</summary>
		public string GetVirtualPageFolderPath(WebPage projectFolder, string rootFolderName, string folderName)
		{
			var parts = new[] { rootFolderName, folderName }.Select(p => p?.Trim().Trim('/', '\\')).Where(p => !string.IsNullOrEmpty(p));
			return @"/" + string.Join(@"/", parts) + @"/";
		}

		/// <summary>The page's output file below the output folder ("about\\team.html"); the same for every output flavor.</summary>
		public ZlpFileInfo GetRelativePageOutputFilePath(WebPage page, Layout layout, StoreInformation storeInformation)
		{
			return new ZlpFileInfo(RenderEngine.GetPageFileRelativePath(page));
		}

		/// <summary>The page whose output file is at the address relative to the website ("about/team.html"); null for none.</summary>
		public WebPage GetPageByUrl(string relativeUrl)
		{
			var url = (relativeUrl ?? string.Empty).Replace('\\', '/').Trim('/');
			if (string.IsNullOrEmpty(url))
			{
				url = @"index.html";
			}

			return GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All).FirstOrDefault(
				p => string.Equals(RenderEngine.GetPageFileRelativePath(p).Replace('\\', '/'), url, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>As <see cref="GetPageByObjectID"/>; null for an empty or unknown ID.</summary>
		public WebPage GetPageByObjectIDLazy(string objectID)
		{
			return string.IsNullOrEmpty(objectID) ? null : GetPageByObjectID(objectID);
		}
	}
}
