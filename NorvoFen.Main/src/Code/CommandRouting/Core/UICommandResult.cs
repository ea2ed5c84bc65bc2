/*
 * Tells a router whether a command was handled or should pass on to the next target.
 */
namespace NorvoFen.Main.Code.CommandRouting.Core
{
	public enum UICommandResult
	{
		WasProcessed,
		ContinueRouting
	}
}
