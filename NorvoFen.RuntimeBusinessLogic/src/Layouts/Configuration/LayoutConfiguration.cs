namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;
	using ZetaLongPaths;

	/// <summary>
	/// What a layout says about itself, kept as <see cref="FileName"/> in the layout's folder:
	/// its name and version, the licence it needs, what its pages allow (containers, CSS fields,
	/// web fonts, SVG images), its default page template and the items a variant gives values to.
	/// </summary>
	public partial class LayoutConfiguration
	{
		/// <summary>The file of a layout's folder that makes it a layout.</summary>
		public const string FileName = @"layout.json";

		public string LayoutName { get; set; }

		public int Version { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public MinimumLayoutLicense MinLic { get; set; } = MinimumLayoutLicense.Automatic;

		/// <summary>Whether the layout came from the layout library (and is checked there for updates).</summary>
		public bool WasDownloaded { get; set; }

		public bool AllowSvg { get; set; }

		public bool CanContainer { get; set; }

		public bool CanContainerCss { get; set; }

		public bool CanParagraphCss { get; set; }

		public bool CanParagraphColumnCss { get; set; }

		public bool CanAreaCss { get; set; }

		public bool CanWebFonts { get; set; }

		public List<string> PresetFontNames { get; set; } = new List<string>();

		/// <summary>The page template of a page that names none (a file in the layout's templates folder).</summary>
		public string DefaultPageTemplate { get; set; } = @"index.html";

		/// <summary>The names of the article styles an area allows, by area name; an area not named allows every style.</summary>
		public Dictionary<string, List<string>> AreaStyles { get; set; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The values that a variant sets (colours, fonts, sizes, images).</summary>
		public List<LayoutConfigurationItem> Items { get; set; } = new List<LayoutConfigurationItem>();

		public LayoutConfigurationItem GetItemByUniqueID(string uniqueID)
		{
			return Items.FirstOrDefault(i => string.Equals(i.UniqueID, uniqueID, StringComparison.OrdinalIgnoreCase));
		}

		public static LayoutConfiguration Read(ZlpFileInfo filePath)
		{
			var configuration = JsonConvert.DeserializeObject<LayoutConfiguration>(filePath.ReadAllText()) ?? new LayoutConfiguration();
			configuration.Items.ForEach(i => i.Configuration = configuration);
			configuration.Assets.ForEach(a => a.BaseFolderPath = filePath.Directory.FullName);
			return configuration;
		}

		public void Write(ZlpFileInfo filePath)
		{
			filePath.WriteAllText(JsonConvert.SerializeObject(this, Formatting.Indented));
		}
	}
}
