/*
 * Holds a pause method and an unpause method, both taking no arguments and returning nothing.
 */
namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Helper
{
    public sealed class EventsPausingController
    {
        public void PauseEvents()
        {
        }

        public void UnpauseEvents()
        {
        }
    }
}
