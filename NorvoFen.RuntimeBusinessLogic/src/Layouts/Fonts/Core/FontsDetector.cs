namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core
{
	/// <summary>Reading font families out of CSS font family lists.</summary>
	public static class FontsDetector
	{
		/// <summary>
		/// The first family of a CSS font family list without its quotes ("'Open Sans', sans-serif"
		/// gives "Open Sans"); a single family is returned as it is.
		/// </summary>
		public static string CheckExtractWebFontFamily(string fontFamilyList)
		{
			if (string.IsNullOrEmpty(fontFamilyList))
			{
				return fontFamilyList;
			}

			var comma = fontFamilyList.IndexOf(',');
			var first = comma < 0 ? fontFamilyList : fontFamilyList.Substring(0, comma);
			return first.Trim().Trim('\'', '"').Trim();
		}
	}
}
