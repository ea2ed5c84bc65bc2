namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using EltaTor.Common.Collections;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

	/// <summary>
	/// Reads the defaults of an article style (<see cref="WebArticleStyle.RawDefaults"/>): one
	/// default a line, "name=value". A list is written "name=Text 1|value1;Text 2|value2" (a
	/// value left out is its text).
	/// </summary>
	public static class StyleDefaultHelper
	{
		/// <summary>The entries of a list default as (text, value); none when the style has no such default.</summary>
		public static List<MyTuple<string, string>> GetDefaultList(WebArticleStyle style, string name)
		{
			var value = GetDefault(style, name);
			if (string.IsNullOrEmpty(value))
			{
				return new List<MyTuple<string, string>>();
			}

			return value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(entry =>
				{
					var parts = entry.Split(new[] { '|' }, 2);
					var text = parts[0].Trim();
					return new MyTuple<string, string>(text, parts.Length > 1 ? parts[1].Trim() : text);
				})
				.ToList();
		}

		/// <summary>The value of a default of the style; null when it has none of that name.</summary>
		public static string GetDefault(WebArticleStyle style, string name)
		{
			foreach (var line in (style?.RawDefaults ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var index = line.IndexOf('=');
				if (index > 0 && string.Equals(line.Substring(0, index).Trim(), name, StringComparison.OrdinalIgnoreCase))
				{
					return line.Substring(index + 1).Trim();
				}
			}

			return null;
		}
	}
}
