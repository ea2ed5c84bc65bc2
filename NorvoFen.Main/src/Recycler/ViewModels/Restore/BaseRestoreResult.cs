/*
 * Common restore outcome: a success flag, message text and the restored object, held untyped as
 * Goto.
 */
namespace NorvoFen.Main.Recycler.ViewModels.Restore;

public abstract class BaseRestoreResult
{
	public bool Success { get; set; }
	public string Message { get; set; }
	public object Goto { get; set; }
}
