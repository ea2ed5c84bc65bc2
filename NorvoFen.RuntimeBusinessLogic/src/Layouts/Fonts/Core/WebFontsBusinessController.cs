namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Security.Cryptography;
	using System.Text;
	using EltaTor.Common;
	using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;
	using ZetaLongPaths;

	/// <summary>
	/// The list of web fonts, asked once from the backend (function "GetWebFonts", one value
	/// "Family" per font, followed by the font's "Category", "Kind", "Version", "Variant", "Subset" and
	/// "File:&lt;variant&gt;" values) and kept for the life of the controller.
	/// </summary>
	public sealed class WebFontsBusinessController
	{
		private readonly IBackendServerCaller _backendServerCaller;
		private readonly IGlobalFolderEnvironment _globalFolderEnvironment;
		private GoogleFontModel[] _allFonts;

		public WebFontsBusinessController(
			IAdditionalClientSettingsEnvironment additionalClientSettingsEnvironment,
			IGlobalFolderEnvironment globalFolderEnvironment,
			IBackendServerCaller backendServerCaller)
		{
			_backendServerCaller = backendServerCaller;
			_globalFolderEnvironment = globalFolderEnvironment;
		}

		public IEnumerable<GoogleFontModel> AllFonts
		{
			get
			{
				if (_allFonts == null)
				{
					// Offline the list stays empty (the caller answers null) instead of failing every project load.
					var values = _backendServerCaller.CallServer(new[] { Tuple.Create("Function", (object)"GetWebFonts") }, true);
					_allFonts = readFonts(values ?? Enumerable.Empty<Tuple<string, object>>()).ToArray();
				}
				return _allFonts;
			}
		}

		/// <summary>
		/// The TrueType file of a font file address, downloaded once into the web fonts folder of the
		/// user's storage; null when it is not there and cannot be downloaded.
		/// </summary>
		public ZlpFileInfo GetRawTtfFontFile(string fileUrl)
		{
			if (string.IsNullOrEmpty(fileUrl)) return null;

			var folder = _globalFolderEnvironment.FolderStorageManager.CurrentUserStorageBaseFolderPath.CombineDirectory(@"WebFonts").CheckCreate();
			string name;
			using (var md5 = MD5.Create())
			{
				name = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(fileUrl)).Select(b => b.ToString(@"x2"))) + @".ttf";
			}

			var file = folder.CombineFile(name);
			if (!file.Exists)
			{
				if (!_backendServerCaller.IsOnline) return null;
				var bytes = _backendServerCaller.DirectDownloadData(fileUrl, WebFontsUserAgentController.DefaultUserAgent);
				if (bytes == null || bytes.Length == 0) return null;
				File.WriteAllBytes(file.FullName, bytes);
				file.Refresh();
			}

			return file;
		}

		private static IEnumerable<GoogleFontModel> readFonts(IEnumerable<Tuple<string, object>> values)
		{
			GoogleFontModel font = null;
			foreach (var value in values)
			{
				var name = value.Item1 ?? string.Empty;
				var text = ConvertHelper.ToString(value.Item2);
				if (string.Equals(name, "Family", StringComparison.OrdinalIgnoreCase))
				{
					if (font != null) yield return font;
					font = new GoogleFontModel { Family = text };
				}
				else if (font == null)
				{
				}
				else if (string.Equals(name, "Category", StringComparison.OrdinalIgnoreCase))
				{
					font.Category = text;
				}
				else if (string.Equals(name, "Kind", StringComparison.OrdinalIgnoreCase))
				{
					font.Kind = text;
				}
				else if (string.Equals(name, "Version", StringComparison.OrdinalIgnoreCase))
				{
					font.Version = text;
				}
				else if (string.Equals(name, "Variant", StringComparison.OrdinalIgnoreCase))
				{
					font.Variants.Add(text);
				}
				else if (string.Equals(name, "Subset", StringComparison.OrdinalIgnoreCase))
				{
					font.Subsets.Add(text);
				}
				else if (name.StartsWith("File:", StringComparison.OrdinalIgnoreCase))
				{
					font.Files.Add(new GoogleFontFileModel { Variant = name.Substring(5), File = text });
				}
			}

			if (font != null) yield return font;
		}
	}
}
