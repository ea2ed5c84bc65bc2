namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps;
	using ZetaLongPaths;

	/// <summary>The project's options of the settings dialog; stored with <see cref="Store"/>.</summary>
	public sealed partial class WebProjectSettingsGeneral
	{
		/// <summary>The encoding the text files of the website are written in (its web name).</summary>
		public string RawWrittenTextFileEncoding { get; set; } = @"utf-8";

		public bool WriteTextFilesWithBomIfApplicable { get; set; }

		public bool CompressHtmlFiles { get; set; }

		public bool CompressCssFiles { get; set; }

		public bool CompressCssInline { get; set; }

		public bool CompressJavaScriptFiles { get; set; }

		public bool CompressJavaScriptInline { get; set; }

		/// <summary>Whether the HTML of article texts is tidied when it is saved.</summary>
		public bool CleanupArticleTextsHtml { get; set; } = true;

		/// <summary>Whether the users of the project may change its layout.</summary>
		public bool AllowChangingOfLayout { get; set; } = true;

		/// <summary>The user who is logged on without asking when the project is opened; null for none.</summary>
		public string AutoLogonUserName { get; set; }

		public bool WantWriteLogFile { get; set; }

		public bool ShowInheritedAttributes { get; set; }

		public bool UseSimplifiedMainTree { get; set; }

		public bool NorvoFenFooterLinkVisible { get; set; } = true;

		/// <summary>
		/// Stored as its number text and read back with Enum.TryParse, which accepts a number as
		/// well as a member name.
		/// </summary>
		public ProjectSitemapGenerationOption SitemapGenerationOption { get; set; }

		/// <summary>The web address with its protocol ("http://www.example.org"); empty while none is set.</summary>
		public string WwwAddressWithProtocol
		{
			get
			{
				var address = WwwAddress?.Trim();
				if (string.IsNullOrEmpty(address)) return string.Empty;
				return address.StartsWith(@"http://", StringComparison.OrdinalIgnoreCase) ||
				       address.StartsWith(@"https://", StringComparison.OrdinalIgnoreCase)
					? address
					: @"http://" + address;
			}
		}

		/// <summary>The project's folder of media files.</summary>
		public ZlpDirectoryInfo MediaFolder => _project.BaseFolderPath.CombineDirectory(@"Media").CheckCreate();

		/// <summary>Where images are copied to while an outside program edits them.</summary>
		public ZlpDirectoryInfo MediaWorkingCopyImagesFolder => MediaFolder.CombineDirectory(@"WorkingCopies", @"Images").CheckCreate();

		/// <summary>The project's folder; null while no project is loaded.</summary>
		public ZlpDirectoryInfo TryGetProjectRoot() => _project.BaseFolderPath;

		/// <summary>Whether the text is a web address a browser can open ("www.example.org", "https://example.org/site").</summary>
		public static bool IsValidWwwAddress(string wwwAddress)
		{
			// Null, empty and all-blank text is rejected before any parsing.
			if (string.IsNullOrWhiteSpace(wwwAddress)) return false;
			var address = wwwAddress.Trim();
			if (!address.StartsWith(@"http://", StringComparison.OrdinalIgnoreCase) &&
			    !address.StartsWith(@"https://", StringComparison.OrdinalIgnoreCase))
			{
				address = @"http://" + address;
			}
			return Uri.TryCreate(address, UriKind.Absolute, out var uri) && uri.Host.Contains(@".") && !uri.Host.StartsWith(@".") && !uri.Host.EndsWith(@".");
		}

		/// <summary>
		/// Each default here equals the property's initializer, so a project with nothing stored
		/// ends up like a new object.
		/// </summary>
		partial void loadSettings()
		{
			RawWrittenTextFileEncoding = readString(nameof(RawWrittenTextFileEncoding), @"utf-8");
			WriteTextFilesWithBomIfApplicable = readBool(nameof(WriteTextFilesWithBomIfApplicable), false);
			CompressHtmlFiles = readBool(nameof(CompressHtmlFiles), false);
			CompressCssFiles = readBool(nameof(CompressCssFiles), false);
			CompressCssInline = readBool(nameof(CompressCssInline), false);
			CompressJavaScriptFiles = readBool(nameof(CompressJavaScriptFiles), false);
			CompressJavaScriptInline = readBool(nameof(CompressJavaScriptInline), false);
			CleanupArticleTextsHtml = readBool(nameof(CleanupArticleTextsHtml), true);
			AllowChangingOfLayout = readBool(nameof(AllowChangingOfLayout), true);
			// Read without a default, so the property holds whatever ReadSetting gives for this
			// key.
			AutoLogonUserName = _project.ReadSetting(Prefix + nameof(AutoLogonUserName));
			WantWriteLogFile = readBool(nameof(WantWriteLogFile), false);
			ShowInheritedAttributes = readBool(nameof(ShowInheritedAttributes), false);
			UseSimplifiedMainTree = readBool(nameof(UseSimplifiedMainTree), false);
			NorvoFenFooterLinkVisible = readBool(nameof(NorvoFenFooterLinkVisible), true);
			// The result of TryParse is ignored. When the text does not parse, sitemap keeps the
			// enum's zero value.
			Enum.TryParse(_project.ReadSetting(Prefix + nameof(SitemapGenerationOption)), out ProjectSitemapGenerationOption sitemap);
			SitemapGenerationOption = sitemap;
		}

		partial void storeSettings()
		{
			// Booleans below are written with ToString, i.e. as "True" or "False".
			_project.WriteSetting(Prefix + nameof(RawWrittenTextFileEncoding), RawWrittenTextFileEncoding);
			_project.WriteSetting(Prefix + nameof(WriteTextFilesWithBomIfApplicable), WriteTextFilesWithBomIfApplicable.ToString());
			_project.WriteSetting(Prefix + nameof(CompressHtmlFiles), CompressHtmlFiles.ToString());
			_project.WriteSetting(Prefix + nameof(CompressCssFiles), CompressCssFiles.ToString());
			_project.WriteSetting(Prefix + nameof(CompressCssInline), CompressCssInline.ToString());
			_project.WriteSetting(Prefix + nameof(CompressJavaScriptFiles), CompressJavaScriptFiles.ToString());
			_project.WriteSetting(Prefix + nameof(CompressJavaScriptInline), CompressJavaScriptInline.ToString());
			_project.WriteSetting(Prefix + nameof(CleanupArticleTextsHtml), CleanupArticleTextsHtml.ToString());
			_project.WriteSetting(Prefix + nameof(AllowChangingOfLayout), AllowChangingOfLayout.ToString());
			_project.WriteSetting(Prefix + nameof(AutoLogonUserName), AutoLogonUserName);
			_project.WriteSetting(Prefix + nameof(WantWriteLogFile), WantWriteLogFile.ToString());
			_project.WriteSetting(Prefix + nameof(ShowInheritedAttributes), ShowInheritedAttributes.ToString());
			_project.WriteSetting(Prefix + nameof(UseSimplifiedMainTree), UseSimplifiedMainTree.ToString());
			_project.WriteSetting(Prefix + nameof(NorvoFenFooterLinkVisible), NorvoFenFooterLinkVisible.ToString());
			// Written as the integer text, e.g. "2" rather than the member name; loadSettings
			// parses either form.
			_project.WriteSetting(Prefix + nameof(SitemapGenerationOption), ((int) SitemapGenerationOption).ToString());
			_project.storeLoadedSettingsImages();
		}

		/// <summary>
		/// Null or empty stored text gives defaultValue. An encoding saved as "" therefore reads
		/// back as "utf-8".
		/// </summary>
		private string readString(string name, string defaultValue)
		{
			var value = _project.ReadSetting(Prefix + name);
			return string.IsNullOrEmpty(value) ? defaultValue : value;
		}

		/// <summary>
		/// The key gets the "General." prefix, and the default goes to ConvertHelper.ToBoolean
		/// along with the stored text.
		/// </summary>
		private bool readBool(string name, bool defaultValue) =>
			ConvertHelper.ToBoolean(_project.ReadSetting(Prefix + name), defaultValue);
	}
}
