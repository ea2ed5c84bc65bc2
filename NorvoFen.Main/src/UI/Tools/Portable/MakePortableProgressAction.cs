/*
 * Receives progress messages while a portable copy is made.
 */
namespace NorvoFen.Main.UI.Tools.Portable
{
	public delegate void MakePortableProgressAction(string msg);
}
