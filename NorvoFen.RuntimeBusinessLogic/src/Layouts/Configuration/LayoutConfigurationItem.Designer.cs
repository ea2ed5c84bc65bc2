namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	public partial class LayoutConfigurationItem
	{
		/// <summary>The first designer level that shows the item.</summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public LayoutElementVisibility Visibility { get; set; }

		/// <summary>The category of the full editor the item is listed in (a category's unique ID or name; else its <see cref="Group"/>).</summary>
		public string Category { get; set; }

		/// <summary>The CSS that shows a changed value in the preview at once, without generating the pages.</summary>
		public List<LayoutConfigurationItemPreviewRule> PreviewRules { get; set; } = new List<LayoutConfigurationItemPreviewRule>();

		/// <summary>The elements of the preview the item belongs to (for the inline layout editing).</summary>
		public LayoutConfigurationItemPreviewElement[] PreviewElements { get; set; }

		public bool IsVisibleAt(LayoutElementVisibility visibility)
		{
			return Visibility <= visibility;
		}

		/// <summary>Whether the item's name, unique ID or category contains <paramref name="filter"/> (empty: every item).</summary>
		public bool MatchesFilter(string filter)
		{
			return string.IsNullOrWhiteSpace(filter) ||
				   contains(Name, filter) || contains(UniqueID, filter) || contains(Category ?? Group, filter);
		}

		private static bool contains(string text, string part)
		{
			return text != null && text.IndexOf(part.Trim(), System.StringComparison.OrdinalIgnoreCase) >= 0;
		}
	}

	/// <summary>A CSS rule for the preview: <see cref="CssRule"/> applied to <see cref="CssSelector"/> (both may hold value macros).</summary>
	public class LayoutConfigurationItemPreviewRule
	{
		public string CssSelector { get; set; }

		public string CssRule { get; set; }
	}

	/// <summary>Elements of the preview (by their inline editing IDs) in the named areas.</summary>
	public class LayoutConfigurationItemPreviewElement
	{
		public List<string> AreaNames { get; set; } = new List<string>();

		public List<string> ZpLeEls { get; set; } = new List<string>();
	}
}
