namespace NorvoFen.RuntimeBase.Annotations
{
	using System;
	using System.Globalization;
	using System.Threading;
	using NorvoFen.RuntimeBase.Sys;

	/// <summary>
	/// Formats in German, whatever the user interface language is.
	/// </summary>
	public static class FormattingHelperGerman
	{
		/// <summary>
		/// How long ago the date is, e.g. "vor 5 Minuten".
		/// </summary>
		public static string FormatAgo(DateTime date)
		{
			var thread = Thread.CurrentThread;
			var previous = thread.CurrentUICulture;
			thread.CurrentUICulture = CultureInfo.GetCultureInfo("de");
			try
			{
				return date.FormatAgo(true);
			}
			finally
			{
				thread.CurrentUICulture = previous;
			}
		}
	}
}
