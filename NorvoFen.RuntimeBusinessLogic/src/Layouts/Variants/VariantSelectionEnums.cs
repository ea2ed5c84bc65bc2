namespace NorvoFen.RuntimeBusinessLogic.Layouts.Variants
{
	/// <summary>Which variant the layout designer selects after a layout is chosen.</summary>
	public enum SelectWhatVariant
	{
		First,
		WorkingCopyOfVariant
	}

	/// <summary>Whether the user selected a variant.</summary>
	public enum DidSelectVariantResult
	{
		No,
		Yes
	}

	/// <summary>Whether the layout designer made a variant of its own for unsaved changes.</summary>
	public enum DidCreateAutomaticVariant
	{
		No,
		Yes
	}
}
