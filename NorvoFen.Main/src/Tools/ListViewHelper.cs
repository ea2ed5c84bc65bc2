/*
 * Hides a ListView's horizontal scroll bar by calling the Win32 ShowScrollBar function on the
 * control's window handle.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorvoFen.Main.Tools
{
    public static class ListViewHelper
    {
        private const int SbHorz = 0;

        [DllImport("user32", EntryPoint = "ShowScrollBar")]
        private static extern long ShowScrollBar(nint hwnd, int wBar, int bShow);

        public static void HideHorizontalScrollBar(ListView listView)
        {
            // Passing 0 as bShow hides the bar, and the call's return value is ignored.
            ShowScrollBar(listView.Handle, SbHorz, 0);
        }
    }
}
