namespace NorvoFen.RuntimeGui.ExtendedCefWebBrowser
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Listens to the window messages of the browser's inner render window, which do not pass
	/// through WinForms, and hands each to a callback before the window handles it.
	/// </summary>
	public class ChromeWidgetMessageInterceptor : NativeWindow
	{
		private readonly Action<Message> _forwardAction;

		public ChromeWidgetMessageInterceptor(Control browser, IntPtr chromeWidgetHostHandle, Action<Message> forwardAction)
		{
			AssignHandle(chromeWidgetHostHandle);
			_forwardAction = forwardAction;
			browser.HandleDestroyed += (s, e) => ReleaseHandle();
		}

		protected override void WndProc(ref Message m)
		{
			_forwardAction?.Invoke(m);
			base.WndProc(ref m);
		}
	}
}
