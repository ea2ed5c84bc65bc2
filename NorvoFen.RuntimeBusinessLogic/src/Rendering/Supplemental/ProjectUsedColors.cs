namespace NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The colours the content of a project uses (in the values and inline CSS of its pages'
	/// containers, paragraphs, columns and articles, e.g. a headline colour): "#rgb", "#rrggbb",
	/// "rgb(...)" and "rgba(...)", the most used first. The colour pickers offer them beside the
	/// layout's colours.
	/// </summary>
	public static class ProjectUsedColors
	{
		private static readonly Regex HexColor = new Regex(@"(?<!&)#(?<hex>[0-9a-fA-F]{6}|[0-9a-fA-F]{3})(?![0-9a-fA-F])", RegexOptions.Compiled);
		private static readonly Regex RgbColor = new Regex(@"rgba?\(\s*(?<r>\d{1,3})\s*,\s*(?<g>\d{1,3})\s*,\s*(?<b>\d{1,3})\s*(?:,\s*(?<a>[0-9.]+)\s*)?\)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
		private static readonly string[] Tables = { @"Container", @"Paragraph", @"ParagraphColumn", @"PageItem" };

		public static List<Color> GetAllColors(WebProject project)
		{
			var counts = new Dictionary<Color, int>();
			if (project == null || !project.IsLoaded)
			{
				return new List<Color>();
			}

			foreach (var table in Tables)
			{
				var rows = project.Querier.ExecuteTable(@"SELECT [InlineCss], [FieldValues] FROM [" + table + @"]", null);
				foreach (DataRow row in rows.Rows)
				{
					foreach (var color in FindColors(row[@"InlineCss"] as string).Concat(FindColors(row[@"FieldValues"] as string)))
					{
						counts.TryGetValue(color, out var count);
						counts[color] = count + 1;
					}
				}
			}

			return counts.OrderByDescending(p => p.Value).Select(p => p.Key).ToList();
		}

		/// <summary>The colours written in a text (CSS, stored field values).</summary>
		public static IEnumerable<Color> FindColors(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				yield break;
			}

			// The scans find the colours in the text; the layout's CSS colour parser reads each.
			foreach (Match match in HexColor.Matches(text).Cast<Match>().Concat(RgbColor.Matches(text).Cast<Match>()))
			{
				if (Layout.TryParseCssColor(match.Value, out var color))
				{
					yield return color;
				}
			}
		}
	}
}
