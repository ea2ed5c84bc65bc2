/*
 * Declares a sealed class that adds no members of its own to its base.
 */
namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList {
	sealed class CalculateParagraphDrawingValues : CalculateParagraphDrawingValuesBase {
	}
}
