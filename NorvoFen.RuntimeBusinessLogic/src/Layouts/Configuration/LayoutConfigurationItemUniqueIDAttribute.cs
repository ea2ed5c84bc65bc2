namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	using System;
	using System.ComponentModel;
	using System.Linq;

	/// <summary>Names the layout item (<see cref="LayoutConfigurationItem.UniqueID"/>) a property of the layout designer's grid edits.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class LayoutConfigurationItemUniqueIDAttribute : Attribute
	{
		public LayoutConfigurationItemUniqueIDAttribute(string uniqueID)
		{
			UniqueID = uniqueID;
		}

		public string UniqueID { get; }

		/// <summary>The attribute among a property's attributes; null when it has none.</summary>
		public static LayoutConfigurationItemUniqueIDAttribute GetAttribute(AttributeCollection attributes)
		{
			return attributes?.OfType<LayoutConfigurationItemUniqueIDAttribute>().FirstOrDefault();
		}
	}
}
