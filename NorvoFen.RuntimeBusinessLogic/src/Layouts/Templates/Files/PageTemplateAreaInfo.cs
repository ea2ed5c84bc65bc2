namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files
{
	using System;

	/// <summary>An area of a page template, where the articles of a page stand.</summary>
	public class PageTemplateAreaInfo : IComparable<PageTemplateAreaInfo>
	{
		public PageTemplateAreaInfo(string name, string userReadableName, int position)
		{
			Name = name;
			UserReadableName = string.IsNullOrEmpty(userReadableName) ? name : userReadableName;
			Position = position;
		}

		/// <summary>The name the articles of the area keep (their AreaName).</summary>
		public string Name { get; }

		public string UserReadableName { get; }

		/// <summary>The position of the area in its template.</summary>
		public int Position { get; }

		/// <summary>Whether the area's articles may be taken into the site's RSS feed (all but a sidebar or footer).</summary>
		public bool AllowRssFeedFromArticles { get; set; } = true;

		/// <summary>By the position in the template.</summary>
		public int CompareTo(PageTemplateAreaInfo other)
		{
			return other == null ? 1 : Position.CompareTo(other.Position);
		}

		public override string ToString()
		{
			return UserReadableName;
		}
	}
}
