namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	public sealed partial class GoogleFontModel
	{
		/// <summary>The font's kind in the directory ("serif", "sans-serif", "display", "handwriting", "monospace"); null when unknown.</summary>
		public string Category { get; set; }

		/// <summary>
		/// The CSS font family of the font with the generic family a browser falls back to, e.g.
		/// "'Open Sans', sans-serif".
		/// </summary>
		public string GetFamilyPlusFallbacks(WebProject project)
		{
			string fallback;
			switch ((Category ?? string.Empty).ToLowerInvariant())
			{
				case @"serif":
					fallback = @"serif";
					break;
				case @"monospace":
					fallback = @"monospace";
					break;
				case @"handwriting":
				case @"display":
					fallback = @"cursive";
					break;
				default:
					fallback = @"sans-serif";
					break;
			}

			return @"'" + Family + @"', " + fallback;
		}
	}
}
