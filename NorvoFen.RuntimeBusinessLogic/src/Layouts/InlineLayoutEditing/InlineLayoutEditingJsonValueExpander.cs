namespace NorvoFen.RuntimeBusinessLogic.Layouts.InlineLayoutEditing
{
	using System;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Fills the macros "$(name)" of a CSS rule or selector with the values of the preview element
	/// that the inline layout editing reported (its JSON, as name/value pairs); a macro without a
	/// value stays as it is.
	/// </summary>
	public class InlineLayoutEditingJsonValueExpander
	{
		private static readonly Regex MacroRx = new Regex(@"\$\(([^()]+)\)");

		private readonly Dictionary<string, object> _values;

		public InlineLayoutEditingJsonValueExpander(Dictionary<string, object> values)
		{
			_values = values == null
				? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
				: new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
		}

		public string Replace(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			return MacroRx.Replace(text, m => _values.TryGetValue(m.Groups[1].Value.Trim(), out var value) && value != null
				? value.ToString()
				: m.Value);
		}
	}
}
