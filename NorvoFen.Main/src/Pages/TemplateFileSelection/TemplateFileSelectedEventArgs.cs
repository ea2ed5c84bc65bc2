using System;

namespace NorvoFen.Main.Pages.TemplateFileSelection
{
	public class TemplateFileSelectedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TemplateFileSelectedEventArgs"/> class.
		/// </summary>
		/// <param name="selectedItem">The selected item.</param>
		public TemplateFileSelectedEventArgs(TemplateFileInfo selectedItem)
		{
			SelectedItem = selectedItem;
		}

		/// <summary>
		/// Gets the template project information.
		/// </summary>
		/// <value>The template project information.</value>
		public TemplateFileInfo SelectedItem { get; private set; }
	}
}
