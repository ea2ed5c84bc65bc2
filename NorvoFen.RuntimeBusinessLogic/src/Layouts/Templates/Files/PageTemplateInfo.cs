namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files
{
	using System;
	using Newtonsoft.Json.Linq;
	using ZetaLongPaths;

	/// <summary>A page template of a layout: an HTML file of its "Templates" folder and the areas it marks.</summary>
	public class PageTemplateInfo
	{
		private readonly string _defaultFileName;

		public PageTemplateInfo(ZlpFileInfo filePath, PageTemplateAreaInfo[] areaInfos, string defaultFileName)
		{
			FilePath = filePath;
			AreaInfos = areaInfos;
			_defaultFileName = defaultFileName;
		}

		public ZlpFileInfo FilePath { get; }

		public string FileName => FilePath.Name;

		/// <summary>The name shown to the user: the file name without its extension.</summary>
		public string Name => GetFileNameWithoutExtension();

		/// <summary>The areas in the order they stand in the template.</summary>
		public PageTemplateAreaInfo[] AreaInfos { get; }

		/// <summary>The style of a template that is generated from a style sheet; null for an HTML template.</summary>
		public object PageStyle => null;

		public string GetFileNameWithoutExtension()
		{
			return ZlpPathHelper.GetFileNameWithoutExtension(FilePath.FullName);
		}

		/// <summary>Whether the layout names this template as the one of pages that name none.</summary>
		public bool GetIsDefault()
		{
			return string.Equals(FileName, _defaultFileName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The template's picture: a PNG file of the same name beside it.</summary>
		public ZlpFileInfo GetImageFilePath()
		{
			return FilePath.Directory.CombineFile(GetFileNameWithoutExtension() + @".png");
		}

		/// <summary>
		/// The settings the layout gives the template for the editing on the page: the JSON file of
		/// the same name beside it, as it stands; null when there is none.
		/// </summary>
		public JToken GetRawJsonInfos()
		{
			var file = FilePath.Directory.CombineFile(GetFileNameWithoutExtension() + @".json");
			return file.Exists ? JToken.Parse(file.ReadAllText()) : null;
		}

		/// <summary>Which of the program's pictures shows a template without its own: one per number of areas (0 to 4).</summary>
		public int GetStockImageNumber()
		{
			return Math.Min(AreaInfos.Length, 4);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
