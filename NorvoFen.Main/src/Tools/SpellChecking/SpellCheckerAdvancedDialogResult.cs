// ReSharper disable CheckNamespace
namespace NorvoFen.Main.Tools.SpellChecking
{
	/// <summary>
	/// Names six result values, from None to ChangeAll, including single and "All" variants.
	/// </summary>
	public enum SpellCheckerAdvancedDialogResult
	{
		None,
		Add,
		Ignore,
		IgnoreAll,
		Change,
		ChangeAll
	}
}
