namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The web font families the user chose last in the project (most recent first), kept with the
	/// project's values so that the editors offer them again.
	/// </summary>
	public class WebProjectWebFontsHistoryController
	{
		internal const string ValueName = TemporaryUsedFontsController.HistoryName;

		private readonly WebProjectSettingsDynamic _settings;

		public WebProjectWebFontsHistoryController(WebProjectSettingsDynamic settings)
		{
			_settings = settings;
		}

		public IEnumerable<string> GetUsedFontFamilies()
		{
			return (_settings.RetrieveValue(ValueName) ?? string.Empty)
				.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>Puts the family first in the list, which keeps at most <paramref name="maxCount"/> families.</summary>
		public void AddUsedFontFamily(string fontFamily, int maxCount = 10)
		{
			if (string.IsNullOrWhiteSpace(fontFamily))
			{
				return;
			}

			var families = new[] { fontFamily.Trim() }
				.Concat(GetUsedFontFamilies().Where(f => !string.Equals(f, fontFamily.Trim(), StringComparison.OrdinalIgnoreCase)))
				.Take(Math.Max(1, maxCount));
			_settings.PersistValue(ValueName, string.Join("\n", families));
		}
	}
}
