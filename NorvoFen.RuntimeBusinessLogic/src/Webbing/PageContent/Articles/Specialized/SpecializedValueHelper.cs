/*
 * Gives the text of a field value or of a field's first default, in the invariant culture, so a
 * number 1.5 reads "1.5" whatever the server's culture.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;

	/// <summary>Reads the text of a field value and of a field's first default.</summary>
	internal static class SpecializedValueHelper
	{
		public static string GetText(IDictionary<string, object> values, string fieldName)
		{
			// A missing key gives null, but a key present with a null value gives an empty string
			// from Convert.ToString.
			return values != null && fieldName != null && values.TryGetValue(fieldName, out var value)
				? Convert.ToString(value, CultureInfo.InvariantCulture)
				: null;
		}

		public static string GetDefaultText(IEnumerable<StyleDefault> defaults)
		{
			// Only the first default counts; any further defaults are ignored.
			var value = defaults?.FirstOrDefault()?.Value?.ValueLazy<object>();
			return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
