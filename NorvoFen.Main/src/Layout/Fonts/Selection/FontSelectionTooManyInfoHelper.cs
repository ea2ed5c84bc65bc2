/*
 * Decides whether a project uses more web fonts than a persisted limit allows, counting the
 * project's fonts plus the extra families passed in, and logs the count, the limit and the result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;

namespace NorvoFen.Main.Layout.Fonts.Selection
{
	internal static class FontSelectionTooManyInfoHelper
	{
		private const int defaultMaxFonts = 6;



		private static bool? _hasTooManyFonts;

		public static bool GetHasTooManyFonts(IEnumerable<string> additionalWebFontFamilesToTakeIntoAccount)
		{
			// The cached value is cleared first, so every call recomputes.
			_hasTooManyFonts = null;
			return _hasTooManyFonts ?? (
				  _hasTooManyFonts = calcHasTooManyFonts(additionalWebFontFamilesToTakeIntoAccount)).GetValueOrDefault();
		}



		private static bool calcHasTooManyFonts(IEnumerable<string> additionalWebFontFamilesToTakeIntoAccount)
		{
			// The limit comes from the persisted setting, with defaultMaxFonts passed as the
			// fallback value.
			string? max = PersistanceHelper.RestoreValue("WebFontsWarnIfMoreThan")?.ToString();
			int maxValue = ConvertHelper.ToInt32(max, defaultMaxFonts);

			var cook = new ActuallyUsedFontsController(AppHost.MainHost.Instance.Project);

			var l = cook.GetAllWebFontsThatNeedToBeIncluded(additionalWebFontFamilesToTakeIntoAccount, true).Count();



			// Strictly greater: with the default limit of 6, seven fonts warn and six do not.
			bool r = l > maxValue;

			EltaTor.Logging.LogCentral.Current.Info($@"WebFonts: Verwendet {l} bei max. erlaubten {maxValue} (vor Warnung). Zu viele = '{r}'.");
			
			return r;
		}
	}
}
