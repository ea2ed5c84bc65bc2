namespace NorvoFen.RuntimeBusinessLogic.Layouts.Variants
{
	/// <summary>Whether a layout editor may mark its values as unmodified after filling them in.</summary>
	public enum AllowMarkAsUnmodified
	{
		No,
		Yes
	}
}
