/*
 * Hit-test result: outside the control, inside it, or on the edit or delete button.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientEnterSingleLine
{
    internal enum HitLocation
    {
        OutsideControl,
        Inside,
        ButtonEdit,
        ButtonDelete
    }
}
