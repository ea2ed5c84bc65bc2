/*
 * When external editing stops, chooses whether external changes are applied or discarded.
 */
namespace NorvoFen.Main.Code.ExternalEditing
{
    public enum ExternalEditStopAction
    {
		ApplyExternal,
		DiscardExternal,
    }
}
