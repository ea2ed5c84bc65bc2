namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;

	/// <summary>The editor, converter and value type that the program names for a layout item.</summary>
	public class ResolveEditorTypeEventArgs : EventArgs
	{
		public ResolveEditorTypeEventArgs(LayoutConfigurationItem layoutItem)
		{
			LayoutItem = layoutItem;
		}

		public LayoutConfigurationItem LayoutItem { get; }

		public Type Type { get; set; }

		public Type EditorType { get; set; }

		public Type TypeConverter { get; set; }
	}
}
