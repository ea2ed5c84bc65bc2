namespace NorvoFen.RuntimeBase.Sys
{
	using System;
	using System.Globalization;

	/// <summary>
	/// Formats in the language of the user interface (German or English).
	/// </summary>
	public static class FormattingHelperLanguageAware
	{
		/// <summary>
		/// How long ago the date is, e.g. "vor 5 Minuten" / "5 minutes ago"; with
		/// <paramref name="withPrefix"/> false only the span ("5 Minuten" / "5 minutes").
		/// </summary>
		public static string FormatAgo(this DateTime date, bool withPrefix)
		{
			var german = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de";
			var span = DateTime.Now - date;
			if (span < TimeSpan.Zero) span = TimeSpan.Zero;

			string text;
			if (span.TotalMinutes < 1)
			{
				return german ? "gerade eben" : "just now";
			}
			else if (span.TotalHours < 1)
			{
				text = unit((int)span.TotalMinutes, german ? "Minute" : "minute", german ? "Minuten" : "minutes");
			}
			else if (span.TotalDays < 1)
			{
				text = unit((int)span.TotalHours, german ? "Stunde" : "hour", german ? "Stunden" : "hours");
			}
			else if (span.TotalDays < 30)
			{
				text = unit((int)span.TotalDays, german ? "Tag" : "day", german ? "Tagen" : "days");
			}
			else if (span.TotalDays < 365)
			{
				text = unit((int)(span.TotalDays / 30), german ? "Monat" : "month", german ? "Monaten" : "months");
			}
			else
			{
				text = unit((int)(span.TotalDays / 365), german ? "Jahr" : "year", german ? "Jahren" : "years");
			}

			if (!withPrefix) return text;
			return german ? "vor " + text : text + " ago";
		}

		private static string unit(int count, string singular, string plural)
		{
			return count.ToString(CultureInfo.CurrentCulture) + " " + (count == 1 ? singular : plural);
		}
	}
}
