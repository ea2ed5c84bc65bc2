/*
 * Selects whether external-edit paths are given as absolute or relative.
 */
namespace NorvoFen.Main.Code.ExternalEditing
{
    public enum ExternalEditPathMode
    {
		Absolute,
		Relative,
    }
}
