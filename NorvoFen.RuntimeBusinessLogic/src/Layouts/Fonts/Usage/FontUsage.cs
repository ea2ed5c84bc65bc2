namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage
{
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;

	/// <summary>Where a font family is used.</summary>
	public enum FontUsageKind
	{
		/// <summary>Chosen in a font input (of the layout designer or an article) before it is stored.</summary>
		FontFamilyInput,

		/// <summary>A value of a layout item of the project's variant.</summary>
		LayoutItem
	}

	/// <summary>A font family in use, and by what.</summary>
	public class FontUsage
	{
		public string Family { get; set; }

		public FontUsageKind Kind { get; set; }

		/// <summary>The ID of the article or element that uses the font; 0 for none.</summary>
		public int UsingElementID { get; set; }
	}

	public static class FontTools
	{
		private static readonly Regex FontSizeRegex = new Regex(
			@"^(?<number>\d+([.,]\d+)?)\s*(?<unit>px|pt|em|rem|%)?$", RegexOptions.IgnoreCase);

		/// <summary>
		/// Whether the text is a CSS font size: a number with a unit of px, pt, em, rem or %, or a
		/// bare number (pixels). <paramref name="parsedValue"/> is the size as CSS writes it ("12px").
		/// </summary>
		public static bool IsValidFontSize(string text, out string parsedValue)
		{
			var match = FontSizeRegex.Match(text ?? string.Empty);
			if (!match.Success)
			{
				parsedValue = null;
				return false;
			}

			var number = decimal.Parse(match.Groups[@"number"].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
			var unit = match.Groups[@"unit"].Success ? match.Groups[@"unit"].Value.ToLowerInvariant() : @"px";
			parsedValue = number.ToString(CultureInfo.InvariantCulture) + unit;
			return true;
		}
	}
}
