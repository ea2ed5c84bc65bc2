namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBase.Images;
	using ZetaLongPaths;

	/// <summary>The item templates an article of a style can be shown with.</summary>
	public class ItemTemplateManager
	{
		private readonly ScopedTemplateContentReadController _readController;

		public ItemTemplateManager(ScopedTemplateContentReadController readController)
		{
			_readController = readController;
		}

		/// <summary>
		/// The names of the style's item templates, the style's default first; none when the style
		/// is not found. With <paramref name="withImages"/> each gets its picture (a PNG or SVG of
		/// the template's name beside it).
		/// </summary>
		public List<ItemTemplateName> GetItemTemplateNames(string styleName, bool withImages)
		{
			var style = _readController.GetArticleStyle(styleName);
			if (style == null)
			{
				return new List<ItemTemplateName>();
			}

			return style.ItemTemplates
				.OrderBy(t => string.Equals(t.Name, style.DefaultItemTemplateName, System.StringComparison.OrdinalIgnoreCase) ? 0 : 1)
				.ThenBy(t => t.Name, System.StringComparer.OrdinalIgnoreCase)
				.Select(t =>
				{
					var name = new ItemTemplateName(t.Name, t.UIName);
					if (withImages && !string.IsNullOrEmpty(t.ReadFromFilePath))
					{
						var folder = new ZlpFileInfo(t.ReadFromFilePath).Directory;
						var png = folder.CombineFile(t.Name + @".png");
						var svg = folder.CombineFile(t.Name + @".svg");
						name.ThumbBitmapImage = png.Exists ? new MemoryStreamBitmapImageHolder(png.ReadAllBytes()) : null;
						name.ThumbSvgImage = svg.Exists ? new MemoryStreamSvgImageHolder(svg.ReadAllBytes()) : null;
					}

					return name;
				})
				.ToList();
		}
	}
}
