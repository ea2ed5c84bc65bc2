namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// A category of article styles as the widget selection shows them (a tab), with its sub
	/// categories. The categories are kept in <see cref="FileName"/> of the user's widgets folder.
	/// </summary>
	public class WebStyleRootCategory : IComparable<WebStyleRootCategory>
	{
		public const string FileName = @"categories.json";

		/// <summary>The name of the category of styles that name none.</summary>
		public static string DefaultName => @"Allgemein";

		public WebStyleRootCategory()
		{
		}

		public WebStyleRootCategory(WebProject webProject)
		{
			WebProject = webProject;
		}

		[JsonIgnore]
		public WebProject WebProject { get; set; }

		public string InternalName { get; set; }

		public string UIName { get; set; }

		public int OrderPosition { get; set; }

		public bool IsSelectable { get; set; } = true;

		public bool IsDefaultCategory { get; set; }

		/// <summary>Whether the category holds the styles used last.</summary>
		public bool IsMruCategory { get; set; }

		public List<WebStyleChildCategory> ChildCategories { get; set; } = new List<WebStyleChildCategory>();

		public int CompareTo(WebStyleRootCategory other)
		{
			return other == null ? 1 : OrderPosition.CompareTo(other.OrderPosition);
		}

		/// <summary>The categories of a categories.json, by their order position; the default category alone when there is no file.</summary>
		public static List<WebStyleRootCategory> ReadAll(ZlpFileInfo filePath, WebProject webProject)
		{
			if (!filePath.Exists)
			{
				// The styles that name no category (all of them, without a file) stand in the default category and its default sub category.
				return new List<WebStyleRootCategory> { new WebStyleRootCategory(webProject) { InternalName = DefaultName, UIName = DefaultName, IsDefaultCategory = true,
					ChildCategories = { new WebStyleChildCategory { InternalName = WebStyleChildCategory.DefaultName, UIName = WebStyleChildCategory.DefaultName, IsDefaultChildCategory = true } } } };
			}

			var categories = JsonConvert.DeserializeObject<List<WebStyleRootCategory>>(filePath.ReadAllText()) ?? new List<WebStyleRootCategory>();
			categories.ForEach(c => c.WebProject = webProject);
			return categories.OrderBy(c => c).ToList();
		}

		public override string ToString()
		{
			return UIName;
		}
	}

	/// <summary>A sub category of a <see cref="WebStyleRootCategory"/>.</summary>
	public class WebStyleChildCategory : IComparable<WebStyleChildCategory>
	{
		/// <summary>The name of the sub category of styles that name none.</summary>
		public static string DefaultName => @"Allgemein";

		public string InternalName { get; set; }

		public string UIName { get; set; }

		public int OrderPosition { get; set; }

		public bool IsDefaultChildCategory { get; set; }

		public int CompareTo(WebStyleChildCategory other)
		{
			return other == null ? 1 : OrderPosition.CompareTo(other.OrderPosition);
		}

		public override string ToString()
		{
			return UIName;
		}
	}
}
