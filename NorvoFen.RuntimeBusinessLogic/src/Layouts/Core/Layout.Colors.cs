namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

	public partial class Layout
	{
		/// <summary>
		/// The colours the layout's items have in <paramref name="variant"/> (else their default
		/// values), each once, in the order of the items: what the colour selection offers as the
		/// layout's colours.
		/// </summary>
		public List<Color> GetColorSchemeOfAllUsedColors(LayoutVariant variant, ProfilerInfos profilerInfos = null)
		{
			var result = new List<Color>();
			foreach (var item in Configuration.Items)
			{
				string value = null;
				if (variant == null || !variant.Values.TryGetValue(item.UniqueID ?? string.Empty, out value))
				{
					value = item.DefaultValue;
				}

				if (TryParseCssColor(value, out var color) && !result.Contains(color))
				{
					result.Add(color);
				}
			}

			return result;
		}

		private static readonly Regex RgbRx = new Regex(
			@"^rgba?\(\s*(\d{1,3})\s*,\s*(\d{1,3})\s*,\s*(\d{1,3})\s*(,\s*([\d.]+)\s*)?\)$", RegexOptions.IgnoreCase);

		/// <summary>A CSS colour: "#rgb", "#rrggbb", "rgb(r,g,b)", "rgba(r,g,b,a)" or a colour name.</summary>
		public static bool TryParseCssColor(string text, out Color color)
		{
			color = Color.Empty;
			text = text?.Trim();
			if (string.IsNullOrEmpty(text))
			{
				return false;
			}

			var m = RgbRx.Match(text);
			if (m.Success)
			{
				// An alpha that is no number (e.g. "1..2") counts as opaque.
				var alpha = m.Groups[5].Success && double.TryParse(m.Groups[5].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var a) ? a : 1.0;
				color = Color.FromArgb((int) Math.Round(Math.Max(0, Math.Min(1, alpha)) * 255), Math.Min(255, int.Parse(m.Groups[1].Value)), Math.Min(255, int.Parse(m.Groups[2].Value)),
					Math.Min(255, int.Parse(m.Groups[3].Value)));
				return true;
			}

			if (Regex.IsMatch(text, @"^#([0-9a-f]{3}|[0-9a-f]{6})$", RegexOptions.IgnoreCase))
			{
				if (text.Length == 4)
				{
					text = "#" + string.Concat(text.Skip(1).Select(c => new string(c, 2)));
				}

				color = Color.FromArgb(ColorTranslator.FromHtml(text).ToArgb());
				return true;
			}

			if (Regex.IsMatch(text, @"^[a-z]+$", RegexOptions.IgnoreCase))
			{
				var named = Color.FromName(text);
				if (named.IsKnownColor)
				{
					color = Color.FromArgb(named.ToArgb());
					return true;
				}
			}

			return false;
		}
	}
}
