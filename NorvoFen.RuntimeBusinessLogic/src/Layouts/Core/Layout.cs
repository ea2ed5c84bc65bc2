namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using ZetaLongPaths;

	/// <summary>
	/// A layout: what the pages of a site are generated from. It is a folder (named after the
	/// layout) that holds
	/// <list type="bullet">
	/// <item><see cref="LayoutConfiguration.FileName"/>, its configuration;</item>
	/// <item>"Templates", the page templates (HTML files that mark the areas for the articles);</item>
	/// <item>"Widgets", the article styles that come with it;</item>
	/// <item>"variants", one sub folder per variant (its values of the layout's items);</item>
	/// <item>"Assets" (files copied to the site as they are) and "StockImages";</item>
	/// <item>"preview.png", its picture in the layout selection.</item>
	/// </list>
	/// </summary>
	public partial class Layout
	{
		public const string TemplatesFolderName = @"Templates";
		public const string VariantsFolderName = @"variants";
		public const string PreviewLargeImageFileName = @"preview.png";

		private LayoutConfiguration _configuration;

		public Layout(ZlpDirectoryInfo baseFolderPath)
		{
			BaseFolderPath = baseFolderPath;
		}

		/// <summary>The layout's folder.</summary>
		public ZlpDirectoryInfo BaseFolderPath { get; }

		/// <summary>Where the layout was found.</summary>
		public FolderScope Scope { get; set; }

		/// <summary>The configuration from the layout's layout.json, read on first use.</summary>
		public LayoutConfiguration Configuration
		{
			get
			{
				if (_configuration == null)
				{
					var file = ConfigurationFilePath;
					_configuration = file.Exists ? LayoutConfiguration.Read(file) : new LayoutConfiguration();
					_configuration.Layout = this;
				}

				return _configuration;
			}
		}

		public ZlpFileInfo ConfigurationFilePath => BaseFolderPath.CombineFile(LayoutConfiguration.FileName);

		/// <summary>The name of the layout's folder.</summary>
		public string FolderName => BaseFolderPath.Name;

		/// <summary>The folder name the layout is to be known by instead of its own (e.g. while a copy is edited).</summary>
		public string AlternativeFolderName { get; set; }

		/// <summary>The folder name the project keeps to find the layout again.</summary>
		public string FolderNameIntelligent => string.IsNullOrEmpty(AlternativeFolderName) ? FolderName : AlternativeFolderName;

		/// <summary>The layout's name from its configuration, else its folder name.</summary>
		public string Name => string.IsNullOrEmpty(Configuration.LayoutName) ? FolderNameIntelligent : Configuration.LayoutName;

		public ZlpDirectoryInfo TemplatesFolderPath => BaseFolderPath.CombineDirectory(TemplatesFolderName);

		public ZlpDirectoryInfo VariantsFolderPath => BaseFolderPath.CombineDirectory(VariantsFolderName);

		public ZlpDirectoryInfo AssetsFolderPath => BaseFolderPath.CombineDirectory(@"Assets");

		public ZlpDirectoryInfo StockImagesFolderPath => BaseFolderPath.CombineDirectory(@"StockImages");

		/// <summary>The layout's picture in the layout selection; null when it has none.</summary>
		public ZlpFileInfo GetPreviewLargeImageFilePath()
		{
			var file = BaseFolderPath.CombineFile(PreviewLargeImageFileName);
			return file.Exists ? file : null;
		}

		/// <summary>Reads the configuration again from the layout's layout.json on its next use.</summary>
		public void Reload()
		{
			_configuration = null;
		}

		/// <summary>Writes the configuration back to the layout's layout.json.</summary>
		public void StoreConfiguration()
		{
			if (!BaseFolderPath.Exists)
			{
				BaseFolderPath.Create();
			}

			Configuration.Write(ConfigurationFilePath);
		}

		/// <summary>Deletes the layout's folder.</summary>
		public void Delete()
		{
			if (BaseFolderPath.Exists)
			{
				BaseFolderPath.Delete(true);
			}
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
