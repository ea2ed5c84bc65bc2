/*
 * Declares an empty class with no members, which the sealed paragraph class derives from.
 */
namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList {
	class CalculateParagraphDrawingValuesBase {
	}
}
