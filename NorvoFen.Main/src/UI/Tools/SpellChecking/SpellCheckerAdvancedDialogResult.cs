/*
 * Choices returned by the advanced spell-checker dialog, with None as the zero default.
 */
namespace NorvoFen.Main.UI.Tools.SpellChecking
{
	public enum SpellCheckerAdvancedDialogResult
	{
		None,
		Add,
		Ignore,
		IgnoreAll,
		Change,
		ChangeAll,
	}
}
