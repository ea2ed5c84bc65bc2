using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorvoFen.Main.Main.AreaSection.Classic
{
	/// <summary>
	/// Functions for changing scroll bar visibility.
	/// </summary>
	public static class ListViewHelper
	{
		const int SbHorz = 0; // Horizontal scroll bar
		/// <param name="hwnd">Window handle</param>
		/// <param name="wBar">Type of scroll bar to set</param>
		/// <param name="bShow">Whether to show or hide</param>
		[DllImport("user32")]
		private static extern long ShowScrollBar(IntPtr hwnd, int wBar, int bShow);

		public static void HideHorizontalScrollBar(ListView listView)
		{
			ShowScrollBar(listView.Handle, SbHorz, 0);
		}
	}
}
