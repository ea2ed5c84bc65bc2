/*
 * Declares a callback type that takes one string message and returns nothing.
 */
namespace NorvoFen.Main.Tools.Portable
{
	public delegate void MakePortableProgressAction(string msg);
}
