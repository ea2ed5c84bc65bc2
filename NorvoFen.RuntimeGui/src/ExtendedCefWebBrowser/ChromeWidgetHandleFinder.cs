namespace NorvoFen.RuntimeGui.ExtendedCefWebBrowser
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	/// <summary>
	/// Finds the window in which Chromium draws a browser's page (its child window of the class
	/// "Chrome_RenderWidgetHostHWND"), to watch the messages it gets.
	/// </summary>
	public static class ChromeWidgetHandleFinder
	{
		private const string ChromeWidgetClassName = @"Chrome_RenderWidgetHostHWND";

		private delegate bool EnumWindowProc(IntPtr hwnd, IntPtr parameter);

		[DllImport(@"user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool EnumChildWindows(IntPtr parentHandle, EnumWindowProc callback, IntPtr parameter);

		[DllImport(@"user32.dll", CharSet = CharSet.Auto)]
		private static extern int GetClassName(IntPtr hwnd, StringBuilder className, int maxCount);

		/// <summary>True and the window when the browser's window has the drawing window already.</summary>
		public static bool TryFindHandle(IntPtr browserHandle, out IntPtr chromeWidgetHandle)
		{
			var found = IntPtr.Zero;
			EnumChildWindows(browserHandle, (hwnd, _) =>
			{
				var className = new StringBuilder(128);
				GetClassName(hwnd, className, className.Capacity);
				if (className.ToString() == ChromeWidgetClassName)
				{
					found = hwnd;
					return false;
				}
				return true;
			}, IntPtr.Zero);

			chromeWidgetHandle = found;
			return found != IntPtr.Zero;
		}
	}
}
