/*
 * Internal enum naming four hit areas: outside, inside, edit button and delete button.
 */
namespace SolsaRel.Specialized.Gradient.GradientEnterSingleLine
{
	internal enum HitLocation
	{
		OutsideControl,
		Inside,
		ButtonEdit,
		ButtonDelete
	}
}
