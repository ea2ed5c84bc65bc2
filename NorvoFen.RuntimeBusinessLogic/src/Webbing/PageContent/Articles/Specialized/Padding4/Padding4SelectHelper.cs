namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4
{
	using System;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;

	/// <summary>Reads and writes the CSS lengths of the padding fields ("10px", "1.5em", "auto").</summary>
	public static class Padding4SelectHelper
	{
		private static readonly Regex LengthRegex = new Regex(
			@"^(?<number>[-+]?(\d+(\.\d*)?|\.\d+))?(?<unit>[a-z%]*)$",
			RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

		/// <summary>
		/// Whether the text is a CSS shorthand of one up to <paramref name="maxCount"/> lengths; an empty
		/// text is valid too (no padding).
		/// </summary>
		public static bool IsValid(string text, int maxCount)
		{
			var parts = splitParts(text);
			return parts.Length <= maxCount && parts.All(isLength);
		}

		/// <summary>The four sides of a CSS shorthand (1 to 4 values, as CSS expands them); null for an empty or invalid text.</summary>
		public static Padding4SelectModel ParseSingle(string text)
		{
			var parts = splitParts(text);
			if (parts.Length == 0 || parts.Length > 4 || !parts.All(isLength))
			{
				return null;
			}

			var top = parts[0];
			var right = parts.Length > 1 ? parts[1] : top;
			var bottom = parts.Length > 2 ? parts[2] : top;
			var left = parts.Length > 3 ? parts[3] : right;

			return new Padding4SelectModel { PaddingTop = top, PaddingRight = right, PaddingBottom = bottom, PaddingLeft = left };
		}

		/// <summary>A length as its number and unit: "1.5em" gives (1.5, "em"), "auto" (null, "auto"); null for an empty or invalid text.</summary>
		public static Tuple<decimal?, string> Split(string value)
		{
			value = value?.Trim();
			if (string.IsNullOrEmpty(value))
			{
				return null;
			}

			var match = LengthRegex.Match(value);
			if (!match.Success)
			{
				return null;
			}

			var number = match.Groups[@"number"].Value;
			return Tuple.Create(
				number.Length == 0 ? (decimal?) null : decimal.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture),
				match.Groups[@"unit"].Value);
		}

		/// <summary>
		/// A length from a number box and a unit box. The box's text tells an empty box (no number)
		/// from a 0; an empty box with a unit such as "auto" gives the unit alone, without both empty.
		/// </summary>
		public static string BuildOne(string text, decimal value, string unit)
		{
			unit = unit?.Trim() ?? string.Empty;
			if (string.IsNullOrWhiteSpace(text))
			{
				return unit;
			}

			return value.ToString(@"0.####", CultureInfo.InvariantCulture) + unit;
		}

		/// <summary>The CSS shorthand of the given sides; an unset side among set ones is written as 0; empty when none is set.</summary>
		public static string Join(params string[] sides)
		{
			if (sides.All(string.IsNullOrWhiteSpace))
			{
				return string.Empty;
			}

			return string.Join(@" ", sides.Select(s => string.IsNullOrWhiteSpace(s) ? @"0" : s.Trim()));
		}

		internal static string[] splitParts(string text)
		{
			return (text ?? string.Empty).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		}

		private static bool isLength(string part)
		{
			return Split(part) != null;
		}
	}
}
