namespace NorvoFen.RuntimeBase.Sys
{
	using System;

	public static class DateTimeHelper
	{
		/// <summary>
		/// True for a date that was really entered: not null, not DBNull, and neither the
		/// smallest nor the largest DateTime (which date fields use for "no date").
		/// </summary>
		public static bool IsDateValid(this object date)
		{
			return date is DateTime d && d != DateTime.MinValue && d != DateTime.MaxValue;
		}
	}
}
