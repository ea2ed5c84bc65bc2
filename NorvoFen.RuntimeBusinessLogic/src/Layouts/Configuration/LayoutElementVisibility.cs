namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	/// <summary>
	/// The designer levels, from the simplest: a layout item shows at its own level and at every
	/// level after it (see <see cref="LayoutConfigurationItem.Visibility"/>).
	/// </summary>
	public enum LayoutElementVisibility
	{
		/// <summary>The simple editor of the layout designer.</summary>
		Simple,

		/// <summary>The simple editor with all its items.</summary>
		Expert,

		/// <summary>The full editor.</summary>
		Editable,

		/// <summary>The full editor, including the items only the target system uses.</summary>
		TargetSystemOnly,

		/// <summary>Every item, including those of read-only folders.</summary>
		VisibleAndReadonlyFolders
	}
}
