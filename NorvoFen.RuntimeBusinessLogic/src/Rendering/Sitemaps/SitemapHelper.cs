namespace NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>The project's sitemap, which the build writes into the output folder.</summary>
	public static class SitemapHelper
	{
		public const string FileName = @"sitemap.xml";

		/// <summary>
		/// The sitemap of the website's pages (those the build writes) that the option selects: under
		/// <see cref="ProjectSitemapGenerationOption.AllByDefaultShownExceptSpecifiled"/> every page but the
		/// ones whose sitemap flag is set or whose "sitemap_allow" attribute is false, each by its address
		/// below the website's address (its path alone while the project has none); null under
		/// <see cref="ProjectSitemapGenerationOption.NoneByDefault"/> (the page dialog: "Die Sitemap-Erstellung ist deaktiviert.").
		/// </summary>
		public static string GetSitemapXml(WebProject project, IEnumerable<WebPage> websitePages)
		{
			if (project.SettingsGeneral.SitemapGenerationOption != ProjectSitemapGenerationOption.AllByDefaultShownExceptSpecifiled) return null;

			var address = project.SettingsGeneral.WwwAddressWithProtocol.TrimEnd('/');
			XNamespace ns = @"http://www.sitemaps.org/schemas/sitemap/0.9";
			var pages = websitePages.Where(p => !p.SitemapFlag && (string.IsNullOrEmpty(p.GetInheritedAttributeValue(@"sitemap_allow")) || ConvertHelper.ToBoolean(p.GetInheritedAttributeValue(@"sitemap_allow"))));
			var urls = pages.Select(p => RenderEngine.GetPageFileRelativePath(p).Replace('\\', '/'))
				.Select(path => new XElement(ns + @"url", new XElement(ns + @"loc", address.Length == 0 ? path : address + @"/" + path)));
			return @"<?xml version=""1.0"" encoding=""utf-8""?>" + "\n" + new XElement(ns + @"urlset", urls);
		}
	}
}
