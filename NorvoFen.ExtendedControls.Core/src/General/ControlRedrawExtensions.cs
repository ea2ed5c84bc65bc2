/*
 * Turns painting off and on for a control by sending its window the redraw message with a false or
 * true flag. The flag is not counted, so one resume re-enables drawing after any number of
 * suspends.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.General
{
    public static class ControlRedrawExtensions
    {
        private const int WMSetredraw = 11;

        [DllImportAttribute("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(nint hWnd, int wMsg, bool wParam, int lParam);

        public static void SuspendDrawing(this Control parent)
        {
            SendMessage(parent.Handle, WMSetredraw, false, 0);
        }

        public static void ResumeDrawing(this Control parent)
        {
            SendMessage(parent.Handle, WMSetredraw, true, 0);
            // Repaints at once, because changes made while drawing was off were not painted.
            parent.Refresh();
        }
    }
}
