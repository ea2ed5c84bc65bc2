/*
 * Connects the web-font business logic to the desktop app. It serves as the server caller handed
 * to WebFontsBusinessController and loads downloaded font files into a private font collection for
 * display. Server calls and downloads run inside ProxyProtect, with the app's active form.
 * GetFontFamily maps a font model to a FontFamily, caching the result by its regular file and
 * falling back to Arial when the file is missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App.AdditionalClientSettings;
using NorvoFen.Main.MiscHelper;

using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;

namespace NorvoFen.Main.Layout.Fonts
{
	internal sealed class WebFontsGuiController : IBackendServerCaller, IWebFontsProvider
	{
		private static readonly Lazy<WebFontsGuiController> LazyInstance = new Lazy<WebFontsGuiController>(() => new WebFontsGuiController());

		public static WebFontsGuiController Instance => LazyInstance.Value;


		private readonly Dictionary<string, FontFamily> _addedFonts = new Dictionary<string, FontFamily>();
		private PrivateFontCollection? _pfc;
		private WebFontsBusinessController? _wfc;
		private FontFamily? _defaultFamily;

		public WebFontsGuiController()
		{
		}

		IEnumerable<System.Tuple<string,object>?>? IBackendServerCaller.CallServer(IEnumerable<System.Tuple<string,object>?> ?information, bool allowOffline)
		{
			CallResult? result = null;

			// With allowOffline set, an unreachable server yields null; otherwise the check throws
			// with a message for the user.
			if (allowOffline)
			{
				if ( !InternetConnectionChecker.IsRalvenorWebServerAvailable(false, true))
				{
					return null;
				}
			}
			else
			{
				InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable("Für den Download der Webfonts-Liste müssen Sie mit dem Internet verbunden sein.", true, false);
			}

			ProxyProtect.DoProxyProtect(WebServiceManager.Current.MiscHelperWS, AppHost.MainHost.GetIntelligentActiveForm(), delegate
			{
				var helper = WebServiceManager.Current.MiscHelperWS;
				// Each information tuple becomes a key/value pair. Null information sends null
				// Values, and a null result makes the method return null.
				result = helper.Call(new CallInformation() { Values = information?.Select(i => new ObjectValue() { Key = i.Item1, Value = i.Item2 }).ToArray() });

			});

			return result?.Values?.Select(v => new System.Tuple<string, object>(v.Key, v.Value));
		}


		byte[]? IBackendServerCaller.DirectDownloadData(string url, string userAgent)
		{
			byte[]? result = null;

			ProxyProtect.DoProxyProtect(WebServiceManager.Current.MiscHelperWS, AppHost.MainHost.GetIntelligentActiveForm(), delegate
			{
				using (var _wc = WebServiceManager.Current.NewWebClient())
				{
				EltaTor.Logging.LogCentral.Current.Info($"Downloading from URL „{url}“.");

					_wc.Headers.Add("user-agent", userAgent);
					result = _wc.DownloadData(url);
				}
			});


			return result;
		}

		bool IBackendServerCaller.IsOnline
		{
			get
			{
				return InternetConnectionChecker.IsRalvenorWebServerAvailable(false, true);
			}
		}


		/// <summary>
		/// Both are created on first use, and wfc receives this instance as its server caller.
		/// </summary>
		private PrivateFontCollection pfc => _pfc ?? (_pfc = new PrivateFontCollection());

		private WebFontsBusinessController wfc => _wfc ?? (_wfc = new WebFontsBusinessController(new AdditionalClientSettingsEnvironment(), AppHost.MainHost.Instance, this));

		public IEnumerable<GoogleFontModel> AllFonts => wfc.AllFonts;
		/// <summary>
		/// Caches the first installed family named Arial, ignoring case; if none exists it stays
		/// null and is searched again on the next access.
		/// </summary>
		public FontFamily DefaultFamily => _defaultFamily ?? (_defaultFamily = FontFamily.Families.FirstOrDefault(ff => ff.Name.EqualsNoCase("Arial")));

		public FontFamily GetFontFamily(GoogleFontModel item, out bool isFallback, PrivateFontCollection? alternativePfc = null)
		{

			string? file = item.GetRegularFile()?.File;
			if (string.IsNullOrEmpty(file))
			{
				isFallback = true;
				return DefaultFamily;
			}

			FontFamily? key;
			// The cache is keyed only by file name, so a hit returns the earlier family even when
			// a different alternativePfc is passed.
			if (_addedFonts.TryGetValue(file, out key))
			{
				isFallback = false;
				return key;
			}

			var link = wfc?.GetRawTtfFontFile(file);
			if (link == null || !link.Exists )
			{
				isFallback = true;
				return DefaultFamily;
			}

			var pfc = alternativePfc ?? this.pfc;
			// Example: if the collection held A and B and the file adds C, C is chosen; if the
			// added name already existed, the last family in the collection is taken.
			var namesBefore = pfc.Families.Select(f => f.Name).ToList();
			pfc.AddFontFile(link.FullName);

			// Takes the family that was not in the collection before as the newly added one.
			key = pfc.Families.FirstOrDefault(f => !namesBefore.Contains(f.Name)) ?? pfc.Families[pfc.Families.Length - 1];
			_addedFonts[file] = key;

			isFallback = false;
			return key;


		}
	}
}
