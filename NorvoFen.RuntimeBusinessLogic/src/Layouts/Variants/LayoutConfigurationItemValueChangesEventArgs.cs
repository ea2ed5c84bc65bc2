namespace NorvoFen.RuntimeBusinessLogic.Layouts.Variants
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;

	/// <summary>Which layout items a variant changed the values of.</summary>
	public class LayoutConfigurationItemValueChangesEventArgs : EventArgs
	{
		public LayoutConfigurationItemValueChangesEventArgs(LayoutConfigurationItem[] items)
		{
			Items = items;
		}

		/// <summary>Null when any value may have changed.</summary>
		public LayoutConfigurationItem[] Items { get; }

		/// <summary>
		/// Whether the preview can show the change by CSS alone (every changed item has preview
		/// rules), without the pages being generated again.
		/// </summary>
		public bool WantNoRender()
		{
			return Items != null && Items.Length > 0 && Items.All(i => i.PreviewRules != null && i.PreviewRules.Count > 0);
		}

		public bool WantRender()
		{
			return !WantNoRender();
		}
	}
}
