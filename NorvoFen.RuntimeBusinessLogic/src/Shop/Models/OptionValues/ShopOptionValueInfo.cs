namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues
{
	using System.Collections.Generic;

	/// <summary>An entry of a selection option: the key stored, the text shown.</summary>
	public class ShopOptionValueDropDownValue
	{
		public string Key { get; set; }
		public string Value { get; set; }

		public override string ToString()
		{
			return Value ?? Key ?? string.Empty;
		}
	}

	/// <summary>A group of shop options, edited on one page of the shop settings (e.g. "view", "email").</summary>
	public class ShopOptionValueCategory
	{
		public ShopOptionValueCategory(string id, string name)
		{
			Id = id;
			Name = name;
		}

		public string Id { get; }
		public string Name { get; }
	}

	/// <summary>What the shop knows of one option: its key, name, kind, default value and limits.</summary>
	public class ShopOptionValueInfo
	{
		public string Key { get; set; }
		public string Name { get; set; }
		public ShopOptionValueKind Kind { get; set; }
		public ShopOptionValueCategory Category { get; set; }
		public string DefaultValue { get; set; }
		public string Placeholder { get; set; }
		public bool IsRequired { get; set; }

		/// <summary>Shown in the option lists of the settings dialog (others are set by the program).</summary>
		public bool VisibleInAutomaticPropertyGrid { get; set; } = true;

		public int MinIntValue { get; set; }
		public int MaxIntValue { get; set; } = int.MaxValue;
		public List<ShopOptionValueDropDownValue> DropDownValues { get; set; } = new List<ShopOptionValueDropDownValue>();
	}
}
