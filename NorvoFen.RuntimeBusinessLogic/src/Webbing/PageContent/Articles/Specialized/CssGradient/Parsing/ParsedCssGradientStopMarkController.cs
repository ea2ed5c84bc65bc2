/*
 * Turns the text of a CSS linear gradient into a ParsedCssGradientModel and writes a model back as
 * CSS text. ParseStopMarks matches the outer function and splits its arguments at top-level commas
 * with splitArguments. It reads an optional leading direction with tryParseDirection, then reads
 * each remaining argument as a colour stop with tryParseColor. BuildStopMarks goes the other way:
 * it sorts the stops and formats the angle in degrees and each colour with formatColor. The two
 * methods share no state, only the static regexes and the side-keyword table.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient.Parsing
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>Reads and writes "linear-gradient(90deg, #ff0000 0%, rgba(0, 0, 255, 0.5) 100%)".</summary>
	public static class ParsedCssGradientStopMarkController
	{
		/// <summary>
		/// Vendor prefixes and "repeating-" are accepted but not kept. The greedy args group runs
		/// to the last ")", and Singleline lets the arguments span lines.
		/// </summary>
		private static readonly Regex GradientRegex = new Regex(
			@"^\s*(-webkit-|-moz-)?(repeating-)?linear-gradient\s*\((?<args>.*)\)\s*$",
			RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);

		/// <summary>
		/// The lazy colour grows until an optional trailing percentage matches, so "rgba(0, 0, 255,
		/// 0.5) 100%" gives colour "rgba(0, 0, 255, 0.5)" and position "100". A length such as
		/// "10px" is not a position and stays part of the colour text.
		/// </summary>
		private static readonly Regex StopRegex = new Regex(
			@"^(?<color>.+?)(\s+(?<position>[-+]?\d+(\.\d+)?)%)?$",
			RegexOptions.CultureInvariant);

		/// <summary>
		/// Both word orders of a corner map to the same angle; the keys are compared ignoring case.
		/// </summary>
		private static readonly Dictionary<string, double> SideAngles = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
		{
			{ @"to top", 0 }, { @"to right", 90 }, { @"to bottom", 180 }, { @"to left", 270 },
			{ @"to top right", 45 }, { @"to right top", 45 }, { @"to bottom right", 135 }, { @"to right bottom", 135 },
			{ @"to bottom left", 225 }, { @"to left bottom", 225 }, { @"to top left", 315 }, { @"to left top", 315 }
		};

		/// <summary>The angle and stops of a gradient; angle 180 (CSS's default) and no stops for an empty or other text.</summary>
		public static ParsedCssGradientModel ParseStopMarks(string gradient)
		{
			var result = new ParsedCssGradientModel { Angle = 180 };
			var match = GradientRegex.Match(gradient ?? string.Empty);
			if (!match.Success)
			{
				return result;
			}

			var args = splitArguments(match.Groups[@"args"].Value);
			// Only the first argument can be a direction; if it is not one, it stays in the list
			// and is tried as a stop, and the angle stays 180.
			if (args.Count > 0 && tryParseDirection(args[0], out var angle))
			{
				result.Angle = angle;
				args.RemoveAt(0);
			}

			var stops = new List<ParsedCssGradientStopMarkModel>();
			// The index counts every remaining argument, including ones skipped as invalid. Three
			// unpositioned stops get 0, 50 and 100; a single one gets 0.
			for (var index = 0; index < args.Count; ++index)
			{
				var stop = StopRegex.Match(args[index]);
				if (!stop.Success || !tryParseColor(stop.Groups[@"color"].Value.Trim(), out var color))
				{
					continue;
				}

				// A stop without a position is spread evenly, as CSS does at the ends.
				var position = stop.Groups[@"position"].Success
					? float.Parse(stop.Groups[@"position"].Value, CultureInfo.InvariantCulture)
					: (args.Count > 1 ? index * 100f / (args.Count - 1) : 0f);

				stops.Add(new ParsedCssGradientStopMarkModel { Color = color, PercentagePosition = position });
			}

			result.StopMarks = stops.ToArray();
			return result;
		}

		/// <summary>The CSS text of a gradient; empty when it has no stop.</summary>
		public static string BuildStopMarks(ParsedCssGradientModel model)
		{
			// OrderBy is stable, so stops with equal positions keep their order.
			var stops = model?.StopMarks?.OrderBy(s => s.PercentagePosition).ToArray() ?? new ParsedCssGradientStopMarkModel[0];
			if (stops.Length == 0)
			{
				return string.Empty;
			}

			var sb = new StringBuilder(@"linear-gradient(");
			// The angle is always written in degrees: "to right" comes back as "90deg", and 45.678
			// becomes "45.68".
			sb.Append(model.Angle.ToString(@"0.##", CultureInfo.InvariantCulture)).Append(@"deg");
			foreach (var stop in stops)
			{
				sb.Append(@", ").Append(formatColor(stop.Color)).Append(' ')
					.Append(stop.PercentagePosition.ToString(@"0.##", CultureInfo.InvariantCulture)).Append('%');
			}

			return sb.Append(')').ToString();
		}

		private static string formatColor(Color color)
		{
			// Opaque colours become lowercase hex such as "#ff0000". Otherwise alpha 128 gives
			// "rgba(0, 0, 255, 0.502)".
			return color.A == 255
				? string.Format(@"#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B)
				: string.Format(CultureInfo.InvariantCulture, @"rgba({0}, {1}, {2}, {3:0.###})", color.R, color.G, color.B, color.A / 255.0);
		}

		private static bool tryParseDirection(string text, out double angle)
		{
			// Runs of whitespace become one space, so "to  top   right" still finds its key.
			text = Regex.Replace(text.Trim(), @"\s+", @" ");
			if (SideAngles.TryGetValue(text, out angle))
			{
				return true;
			}

			var match = Regex.Match(text, @"^([-+]?\d+(\.\d+)?)(deg|turn|rad|grad)$", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return false;
			}

			// 0.25turn gives 90, 100grad gives 90, and 3.14159rad gives about 180.
			var value = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
			switch (match.Groups[3].Value.ToLowerInvariant())
			{
				case @"turn":
					angle = value * 360;
					break;
				case @"rad":
					angle = value * 180 / Math.PI;
					break;
				case @"grad":
					angle = value * 0.9;
					break;
				default:
					angle = value;
					break;
			}

			return true;
		}

		private static bool tryParseColor(string text, out Color color)
		{
			color = Color.Empty;
			var rgb = Regex.Match(text, @"^rgba?\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*(,\s*([\d.]+)\s*)?\)$", RegexOptions.IgnoreCase);
			if (rgb.Success)
			{
				// Alpha 0.5 gives 127.5, which Math.Round takes to the even 128. Channels above
				// 255 are clamped to 255.
				var alpha = rgb.Groups[5].Success ? double.Parse(rgb.Groups[5].Value, CultureInfo.InvariantCulture) : 1.0;
				color = Color.FromArgb(
					clamp(alpha * 255),
					clamp(int.Parse(rgb.Groups[1].Value)),
					clamp(int.Parse(rgb.Groups[2].Value)),
					clamp(int.Parse(rgb.Groups[3].Value)));
				return true;
			}

			try
			{
				// Hex and named colours go to ColorTranslator. Any exception it throws, and an
				// empty result, count as "not a colour".
				color = ColorTranslator.FromHtml(text);
				return !color.IsEmpty;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static int clamp(double value)
		{
			return (int) Math.Max(0, Math.Min(255, Math.Round(value)));
		}

		/// <summary>The arguments of the gradient, split at the commas outside brackets.</summary>
		private static List<string> splitArguments(string args)
		{
			var result = new List<string>();
			var depth = 0;
			var current = new StringBuilder();
			foreach (var c in args)
			{
				// Only commas at bracket depth 0 split, so the commas inside "rgba(...)" stay
				// within one argument.
				if (c == ',' && depth == 0)
				{
					result.Add(current.ToString().Trim());
					current.Clear();
					continue;
				}

				if (c == '(')
				{
					++depth;
				}
				else if (c == ')')
				{
					--depth;
				}

				current.Append(c);
			}

			if (current.Length > 0)
			{
				result.Add(current.ToString().Trim());
			}

			// Empty arguments, such as one after a trailing comma, are dropped.
			return result.Where(a => a.Length > 0).ToList();
		}
	}
}
