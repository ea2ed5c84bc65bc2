namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;

	/// <summary>
	/// A value of a layout that its variants set (a colour, a font, a size, an image), with how the
	/// layout designer shows it: its group, its editor and the editor's limits and attributes.
	/// </summary>
	public partial class LayoutConfigurationItem
	{
		/// <summary>Lets the program name the editor and converter of an item's <see cref="EditorTypeName"/>.</summary>
		public static event EventHandler<ResolveEditorTypeEventArgs> ResolveEditorType;

		/// <summary>The ID the variants keep the item's value under.</summary>
		public string UniqueID { get; set; }

		public string Name { get; set; }

		/// <summary>The group of items that are shown and edited together.</summary>
		public string Group { get; set; }

		public string EditorTypeName { get; set; }

		public bool EditorHasTextField { get; set; }

		public string MinValue { get; set; }

		public string MaxValue { get; set; }

		/// <summary>Whether the designer leaves a larger space after the item.</summary>
		public bool DistanceAfter { get; set; }

		/// <summary>The choices of a list item.</summary>
		public List<string> ListEntryNames { get; set; } = new List<string>();

		/// <summary>The value when a variant sets none.</summary>
		public string DefaultValue { get; set; }

		public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public Dictionary<string, string> AdditionalProperties { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		[JsonIgnore]
		internal LayoutConfiguration Configuration { get; set; }

		public string GetAttributeByName(string name)
		{
			return Attributes.TryGetValue(name, out var value) ? value : null;
		}

		public string GetAdditionalPropertyByName(string name)
		{
			return AdditionalProperties.TryGetValue(name, out var value) ? value : null;
		}

		/// <summary>The other items of the item's <see cref="Group"/>.</summary>
		public LayoutConfigurationItem[] GetOtherLogicalGroupItems()
		{
			if (Configuration == null || string.IsNullOrEmpty(Group))
			{
				return new LayoutConfigurationItem[0];
			}

			return Configuration.Items.Where(i => i != this && string.Equals(i.Group, Group, StringComparison.OrdinalIgnoreCase)).ToArray();
		}

		/// <summary>Asks the handlers of <see cref="ResolveEditorType"/> for the item's editor.</summary>
		public ResolveEditorTypeEventArgs GetEditorType()
		{
			var args = new ResolveEditorTypeEventArgs(this);
			ResolveEditorType?.Invoke(this, args);
			return args;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
