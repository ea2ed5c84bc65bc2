namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Notices when the web fonts the project needs change (then its pages must be generated again).</summary>
	public class FontsUsageController
	{
		private readonly WebProject _project;

		public FontsUsageController(WebProject project)
		{
			_project = project;
		}

		/// <summary>
		/// Whether the web fonts in use (with <paramref name="includeTemporaryFonts"/> also the ones
		/// only chosen so far) differ from the ones last noted; with <paramref name="storeHistory"/>
		/// the fonts in use are noted.
		/// </summary>
		public bool CheckNotifyPossibleWebFontsChanged(bool includeTemporaryFonts, bool storeHistory = true)
		{
			var used = new ActuallyUsedFontsController(_project).GetAllWebFontsThatNeedToBeIncluded();
			if (includeTemporaryFonts)
			{
				used = used.Union(new TemporaryUsedFontsController(_project).GetAllWebFontsThatNeedToBeIncluded(), StringComparer.OrdinalIgnoreCase);
			}

			var current = string.Join("\n", used.OrderBy(f => f, StringComparer.OrdinalIgnoreCase));
			var noted = _project.SettingsDynamic.RetrieveValue(TemporaryUsedFontsController.HistoryName) ?? string.Empty;
			var changed = !string.Equals(current, noted, StringComparison.OrdinalIgnoreCase);
			if (changed && storeHistory)
			{
				_project.SettingsDynamic.PersistValue(TemporaryUsedFontsController.HistoryName, current.Length == 0 ? null : current);
			}

			return changed;
		}
	}
}
