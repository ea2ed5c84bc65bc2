/*
 * Declares a delegate type for parameterless methods that return nothing.
 */
namespace NorvoFen.ImageEditing.UI.Helper.RealUISuspending
{
    public delegate void UISuspenderFinalDelegate();
}
