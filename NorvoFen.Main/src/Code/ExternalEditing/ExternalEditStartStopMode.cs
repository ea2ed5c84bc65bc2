/*
 * Distinguishes starting from stopping external editing; backed by int, Start is 0 and Stop is 1.
 */
namespace NorvoFen.Main.Code.ExternalEditing
{
    public enum ExternalEditStartStopMode: int
    {
		Start,
		Stop,
    }
}
