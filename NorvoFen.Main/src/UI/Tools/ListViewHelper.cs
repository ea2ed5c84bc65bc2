/*
 * Hides a ListView's horizontal scroll bar through the Win32 ShowScrollBar call.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Tools
{
    public static class ListViewHelper
    {
        private const long SbHorz = 0;
        private const long SbVert = 1;
        private const long SbBoth = 3;

        [DllImport("user32")]
        private static extern int ShowScrollBar(IntPtr hwnd, int wBar, int bShow);

        public static void HideHorizontalScrollBar(ListView listView)
        {
            // Passing 0 for bShow hides the bar, and reading Handle creates the window if needed.
            ShowScrollBar(listView.Handle, (int)SbHorz, 0);
        }
    }
}
