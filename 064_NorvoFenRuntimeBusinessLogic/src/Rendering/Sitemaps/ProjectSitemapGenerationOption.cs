namespace NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps
{
	/// <summary>Which pages the project's sitemap lists by default.</summary>
	public enum ProjectSitemapGenerationOption
	{
		/// <summary>Every page except the ones whose sitemap flag is set.</summary>
		AllByDefaultShownExceptSpecifiled = 0,

		/// <summary>Only the pages whose sitemap flag is set.</summary>
		NoneByDefault = 1
	}
}
