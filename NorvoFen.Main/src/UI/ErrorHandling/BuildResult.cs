/*
 * Outcome of a build; None is explicitly zero and the others follow as 1 to 4.
 */
namespace NorvoFen.Main.UI.ErrorHandling
{
	public enum BuildResult
	{
		None = 0,
		Success,
		Warnings,
		Errors,
		WarningsAndErrors,
    }
}
