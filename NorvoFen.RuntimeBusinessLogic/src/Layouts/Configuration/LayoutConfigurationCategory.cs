namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	using System;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

	/// <summary>A category of the layout designer's full editor: the layout items it lists together.</summary>
	public class LayoutConfigurationCategory
	{
		public string UniqueID { get; set; }

		public string Name { get; set; }

		/// <summary>The CSS selector of the preview elements that are highlighted while the category is selected.</summary>
		public string LayoutEditorHighlightSelector { get; set; }

		[JsonIgnore]
		internal LayoutConfiguration Configuration { get; set; }

		/// <summary>The category's items.</summary>
		[JsonIgnore]
		public LayoutConfigurationItem[] Items => Configuration?.Items.Where(Contains).ToArray() ?? new LayoutConfigurationItem[0];

		internal bool IsNamed(string name)
		{
			return string.Equals(UniqueID, name, StringComparison.OrdinalIgnoreCase) ||
				   string.Equals(Name, name, StringComparison.OrdinalIgnoreCase);
		}

		internal bool Contains(LayoutConfigurationItem item)
		{
			return IsNamed(item.Category ?? item.Group ?? string.Empty);
		}

		internal bool MatchesFilter(string filter)
		{
			return (Name ?? string.Empty).IndexOf(filter.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
		}

		public LayoutConfigurationItem GetItemByUniqueID(string uniqueID)
		{
			return Items.FirstOrDefault(i => string.Equals(i.UniqueID, uniqueID, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The object the property grid of the full editor shows: the category's items shown at
		/// <paramref name="visibility"/> that match <paramref name="filter"/>, with their values in
		/// <paramref name="variant"/>; with <paramref name="onlyWithEditor"/> only items that name an editor.
		/// </summary>
		public LayoutConfigurationCategoryDesignerGridProvider GetPropertyGridProvider(Ref<LayoutVariant> variant,
			LayoutElementVisibility visibility, string filter, bool onlyWithEditor)
		{
			var items = Items.Where(i => i.IsVisibleAt(visibility) &&
										 (!onlyWithEditor || !string.IsNullOrEmpty(i.EditorTypeName)) &&
										 (MatchesFilter(filter ?? string.Empty) || i.MatchesFilter(filter)))
				.ToArray();
			return new LayoutConfigurationCategoryDesignerGridProvider(this, Configuration?.Layout, variant, items);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
