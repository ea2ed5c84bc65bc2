namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using EltaTor.Common.Collections;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;

	public partial class LayoutConfiguration
	{
		/// <summary>The layout the configuration was read for.</summary>
		[JsonIgnore]
		public Layout Layout { get; internal set; }

		/// <summary>Whether the layout is offered in the layout selection.</summary>
		public bool IsVisible { get; set; } = true;

		/// <summary>The categories of the full editor, in their order; items name theirs in <see cref="LayoutConfigurationItem.Category"/>.</summary>
		public List<LayoutConfigurationCategory> Categories { get; set; } = new List<LayoutConfigurationCategory>();

		/// <summary>The font sizes offered by the simple editor (CSS sizes).</summary>
		public List<string> FontSizes { get; set; } = new List<string>();

		/// <summary>The <see cref="FontSizes"/> as (text shown, value).</summary>
		[JsonIgnore]
		public List<MyTuple<string, string>> PresetFontSizes => FontSizes.Select(s => new MyTuple<string, string>(s, s)).ToList();

		public LayoutConfigurationItem GetItemByUniqueID(string uniqueID, bool throwIfNotFound)
		{
			var item = GetItemByUniqueID(uniqueID);
			if (item == null && throwIfNotFound)
			{
				throw new ArgumentException($"The layout has no item '{uniqueID}'.", nameof(uniqueID));
			}

			return item;
		}

		/// <summary>The items shown at <paramref name="visibility"/>; with <paramref name="onlyWithEditor"/> only those that name an editor.</summary>
		public List<LayoutConfigurationItem> GetAllItems(LayoutElementVisibility visibility, bool onlyWithEditor)
		{
			return Items.Where(i => i.IsVisibleAt(visibility) && (!onlyWithEditor || !string.IsNullOrEmpty(i.EditorTypeName))).ToList();
		}

		/// <summary>
		/// Like <see cref="GetAllItems"/>, but of each logical group (items of one
		/// <see cref="LayoutConfigurationItem.Group"/>, edited together) only the first.
		/// </summary>
		public List<LayoutConfigurationItem> GetAllRootItems(LayoutElementVisibility visibility, bool onlyWithEditor)
		{
			var seenGroups = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			return GetAllItems(visibility, onlyWithEditor)
				.Where(i => string.IsNullOrEmpty(i.Group) || seenGroups.Add(i.Group))
				.ToList();
		}

		/// <summary>The categories that hold items shown at <paramref name="visibility"/> and matching <paramref name="filter"/>.</summary>
		public List<LayoutConfigurationCategory> GetCategories(LayoutElementVisibility visibility, string filter = null)
		{
			var result = new List<LayoutConfigurationCategory>();
			var items = GetAllItems(visibility, false);

			foreach (var category in Categories.Concat(implicitCategories()))
			{
				category.Configuration = this;
				var categoryItems = items.Where(category.Contains).ToList();
				if (categoryItems.Count > 0 &&
					(string.IsNullOrWhiteSpace(filter) || category.MatchesFilter(filter) || categoryItems.Any(i => i.MatchesFilter(filter))))
				{
					result.Add(category);
				}
			}

			return result;
		}

		/// <summary>A category for each name that items give but <see cref="Categories"/> does not hold.</summary>
		private IEnumerable<LayoutConfigurationCategory> implicitCategories()
		{
			return Items.Select(i => i.Category ?? i.Group ?? string.Empty)
				.Distinct(StringComparer.OrdinalIgnoreCase)
				.Where(n => Categories.All(c => !c.IsNamed(n)))
				.Select(n => new LayoutConfigurationCategory { Name = n, UniqueID = n });
		}
	}
}
