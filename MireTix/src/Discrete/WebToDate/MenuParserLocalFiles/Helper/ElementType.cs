/*
 * Tells whether an element is a folder or a file.
 */
namespace MireTix.Discrete.WebToDate.MenuParserLocalFiles.Helper
{
	internal enum ElementType
	{
		Folder = 1,
		File = 2
	}
}
