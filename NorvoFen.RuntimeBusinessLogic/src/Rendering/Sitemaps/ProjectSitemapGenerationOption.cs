namespace NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps
{
	/// <summary>Whether the build writes the project's sitemap (<see cref="SitemapHelper"/>), and which pages it lists.</summary>
	public enum ProjectSitemapGenerationOption
	{
		/// <summary>Every page except the ones whose sitemap flag is set.</summary>
		AllByDefaultShownExceptSpecifiled = 0,

		/// <summary>No sitemap: the page dialog locks its sitemap box ("Die Sitemap-Erstellung ist deaktiviert.") and stores no flag.</summary>
		NoneByDefault = 1
	}
}
