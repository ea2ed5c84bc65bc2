namespace NorvoFen.RuntimeGui.MiscTools
{
	using System;
	using EltaTor.Tools.Text;

	/// <summary>
	/// An enum value as a combo box item: the box shows the value's [Description] (or its name),
	/// <see cref="Value"/> gives the value back. It equals an item of the same value and the value itself,
	/// so a combo box's SelectedItem set to the value selects its item.
	/// </summary>
	public class DescriptionEnabledEnumInComboBox
	{
		public DescriptionEnabledEnumInComboBox(Enum value)
		{
			Value = value;
		}

		public Enum Value { get; }

		public override string ToString()
		{
			return Value.GetEnumDescription();
		}

		public override bool Equals(object obj)
		{
			return obj is DescriptionEnabledEnumInComboBox other ? Equals(Value, other.Value) : obj is Enum && Equals(Value, obj);
		}

		public override int GetHashCode()
		{
			return Value?.GetHashCode() ?? 0;
		}
	}
}
