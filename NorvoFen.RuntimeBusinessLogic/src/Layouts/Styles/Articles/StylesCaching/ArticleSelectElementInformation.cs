namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBase.Images;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;
	using ZetaLongPaths;

	/// <summary>An article style as the widget selection offers it: its category, its picture and where it may stand.</summary>
	public class ArticleSelectElementInformation
	{
		public ArticleSelectElementInformation(WebArticleStyle articleStyle, WebStyleRootCategory rootCategory, WebStyleChildCategory category)
		{
			ArticleStyle = articleStyle;
			RootCategoryInternalName = rootCategory?.InternalName ?? articleStyle.RootCategoryInternalName;
			RootCategoryUIName = rootCategory?.UIName ?? WebStyleRootCategory.DefaultName;
			CategoryInternalName = category?.InternalName ?? articleStyle.ChildCategoryInternalName;
			CategoryUIName = category?.UIName ?? WebStyleChildCategory.DefaultName;
			CategoryOrderPosition = category?.OrderPosition ?? 0;

			var folder = articleStyle.LoadedFromJsonFolderPath;
			if (folder != null)
			{
				var png = new ZlpDirectoryInfo(folder).CombineFile(@"widget.png");
				var svg = new ZlpDirectoryInfo(folder).CombineFile(@"widget.svg");
				BitmapImage = png.Exists ? new MemoryStreamBitmapImageHolder(png.ReadAllBytes()) : null;
				SvgImage = svg.Exists ? new MemoryStreamSvgImageHolder(svg.ReadAllBytes()) : null;
			}
		}

		/// <summary>An article group as the selection offers it (in the default categories); its picture is "widget.png" in its folder.</summary>
		public ArticleSelectElementInformation(NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup articleGroup)
		{
			ArticleGroup = articleGroup;
			RootCategoryUIName = WebStyleRootCategory.DefaultName;
			CategoryUIName = WebStyleChildCategory.DefaultName;

			var folder = articleGroup.LoadedFromJsonFolderPath;
			if (folder != null)
			{
				var png = new ZlpDirectoryInfo(folder).CombineFile(@"widget.png");
				BitmapImage = png.Exists ? new MemoryStreamBitmapImageHolder(png.ReadAllBytes()) : null;
			}
		}

		/// <summary>The style; null for an article group (<see cref="ArticleGroup"/>).</summary>
		public WebArticleStyle ArticleStyle { get; }

		/// <summary>The article group; null for a style.</summary>
		public NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup ArticleGroup { get; }

		public string Name => ArticleStyle?.Name ?? ArticleGroup.Name;

		public string UIName => ArticleStyle?.UINameIntelligent ?? ArticleGroup.UINameIntelligent;

		public string NameIntelligent => UIName;

		public int OrderPosition => ArticleStyle?.OrderPosition ?? 0;

		public string RootCategoryInternalName { get; }

		public string RootCategoryUIName { get; }

		public string CategoryInternalName { get; }

		public string CategoryUIName { get; }

		internal int CategoryOrderPosition { get; }

		/// <summary>The areas the style may stand in; empty for every area.</summary>
		public string[] AllowedAreaNames => ArticleStyle?.AllowedAreaNames.ToArray() ?? new string[0];

		/// <summary>The words the search of the selection looks through.</summary>
		public string FilterAndSearchKeywords => string.Join(@" ", new[] { Name, UIName, ArticleStyle != null ? ArticleStyle.Description : ArticleGroup?.Description, CategoryUIName, RootCategoryUIName }.Where(s => !string.IsNullOrEmpty(s)));

		/// <summary>The style's picture: "widget.png" in its folder; null for none.</summary>
		public MemoryStreamBitmapImageHolder BitmapImage { get; }

		public MemoryStreamBitmapImageHolder LargeImage => BitmapImage;

		/// <summary>The style's picture: "widget.svg" in its folder; null for none.</summary>
		public MemoryStreamSvgImageHolder SvgImage { get; }

		public bool IsAllowedForArea(string areaName)
		{
			return AllowedAreaNames.Length == 0 || AllowedAreaNames.Any(a => string.Equals(a, areaName, StringComparison.OrdinalIgnoreCase));
		}

		public override string ToString()
		{
			return UIName;
		}
	}
}
