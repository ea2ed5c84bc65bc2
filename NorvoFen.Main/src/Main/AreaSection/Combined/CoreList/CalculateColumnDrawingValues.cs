/*
 * Declares two empty classes; the sealed one derives from the other and adds no members.
 */
namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList
{	internal sealed class CalculateColumnDrawingValues : CalculateColumnDrawingValuesBase
	{
	}

	internal class CalculateColumnDrawingValuesBase
	{
	}
}
