namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The font families chosen in inputs and not stored yet (while the layout designer or an
	/// editor is open), kept with the project's values so that the preview can load them.
	/// </summary>
	public class TemporaryUsedFontsController
	{
		internal const string TemporaryFontsName = @"temporaryUsedWebFonts";
		internal const string HistoryName = @"webFontsHistory";

		private readonly WebProject _project;

		public TemporaryUsedFontsController(WebProject project)
		{
			_project = project;
		}

		public void AddFont(FontUsage fontUsage, bool special = false)
		{
			var families = GetAllWebFontsThatNeedToBeIncluded().ToList();
			if (!string.IsNullOrWhiteSpace(fontUsage.Family) &&
			    !families.Contains(fontUsage.Family.Trim(), StringComparer.OrdinalIgnoreCase))
			{
				families.Add(fontUsage.Family.Trim());
				_project.SettingsDynamic.PersistValue(TemporaryFontsName, string.Join("\n", families));
			}
		}

		/// <summary>Forgets the fonts; with <paramref name="removeHistory"/> also the fonts last known to be in use.</summary>
		public void RemoveAllFonts(bool removeHistory)
		{
			_project.SettingsDynamic.PersistValue(TemporaryFontsName, null);
			if (removeHistory)
			{
				_project.SettingsDynamic.PersistValue(HistoryName, null);
			}
		}

		public IEnumerable<string> GetAllWebFontsThatNeedToBeIncluded()
		{
			return (_project.SettingsDynamic.RetrieveValue(TemporaryFontsName) ?? string.Empty)
				.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
