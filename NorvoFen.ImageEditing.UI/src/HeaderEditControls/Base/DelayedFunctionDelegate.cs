/*
 * Declares a delegate type for parameterless methods that return nothing.
 */
namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Base
{
    public delegate void DelayedFunctionDelegate();
}
