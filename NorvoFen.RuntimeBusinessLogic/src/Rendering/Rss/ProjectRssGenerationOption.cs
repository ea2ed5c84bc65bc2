namespace NorvoFen.RuntimeBusinessLogic.Rendering.Rss
{
	/// <summary>
	/// Whether the project writes an RSS feed, and which articles go into it. The screens name the
	/// same three choices in several ways; the other names stand for the same values.
	/// </summary>
	public enum ProjectRssGenerationOption
	{
		/// <summary>No feed.</summary>
		No = 0,

		/// <summary>A feed of every article except the ones whose RSS flag is set.</summary>
		DoIncludeInRssFeedByDefault = 1,

		/// <summary>A feed of only the articles whose RSS flag is set.</summary>
		DoNotIncludeInRssFeedByDefault = 2,

		None = No,
		DoNotGenerateRss = No,
		AllExcept = DoIncludeInRssFeedByDefault,
		GenerateRss = DoIncludeInRssFeedByDefault,
		Export = DoIncludeInRssFeedByDefault,
		OnlySelection = DoNotIncludeInRssFeedByDefault
	}
}
