namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using EltaTor.Common;
	using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;

	/// <summary>
	/// The list of web fonts, asked once from the backend (function "GetWebFonts", one value
	/// "Family" per font) and kept for the life of the controller.
	/// </summary>
	public sealed class WebFontsBusinessController
	{
		private readonly IBackendServerCaller _backendServerCaller;
		private GoogleFontModel[] _allFonts;

		public WebFontsBusinessController(
			IAdditionalClientSettingsEnvironment additionalClientSettingsEnvironment,
			IGlobalFolderEnvironment globalFolderEnvironment,
			IBackendServerCaller backendServerCaller)
		{
			_backendServerCaller = backendServerCaller;
		}

		public IEnumerable<GoogleFontModel> AllFonts
		{
			get
			{
				if (_allFonts == null)
				{
					var values = _backendServerCaller.CallServer(new[] { Tuple.Create("Function", (object)"GetWebFonts") }, false);
					_allFonts = (values ?? Enumerable.Empty<Tuple<string, object>>())
						.Where(v => string.Equals(v.Item1, "Family", StringComparison.OrdinalIgnoreCase))
						.Select(v => new GoogleFontModel { Family = ConvertHelper.ToString(v.Item2) })
						.ToArray();
				}
				return _allFonts;
			}
		}
	}
}
