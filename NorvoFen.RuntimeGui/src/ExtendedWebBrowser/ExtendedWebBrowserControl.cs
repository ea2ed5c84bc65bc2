namespace NorvoFen.RuntimeGui.ExtendedWebBrowser
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using EltaTor.Logging;

	/// <summary>
	/// The program's HTML browser control. A derived control decides whether the browser may
	/// take the keyboard focus (<see cref="CheckQueryAllowFocusChange"/>; when not, the focus
	/// goes back to where it was), and errors in the handlers of its navigation events are
	/// reported through <see cref="OnExceptionOccurred"/> instead of ending the program.
	/// </summary>
	public class ExtendedWebBrowserControl : WebBrowser
	{
		private const int WM_SETFOCUS = 0x0007;

		public event EventHandler<ExceptionOccurredEventArgs> ExceptionOccurred;

		/// <summary>Leaves <paramref name="allow"/> as the derived control set it.</summary>
		protected virtual void CheckQueryAllowFocusChange(ref bool allow)
		{
		}

		protected virtual void OnExceptionOccurred(ExceptionOccurredEventArgs args)
		{
			ExceptionOccurred?.Invoke(this, args);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_SETFOCUS && m.WParam != IntPtr.Zero)
			{
				var allow = true;
				CheckQueryAllowFocusChange(ref allow);
				if (!allow)
				{
					// WParam is the window that lost the focus.
					SetFocus(m.WParam);
					return;
				}
			}

			base.WndProc(ref m);
		}

		protected override void OnNavigating(WebBrowserNavigatingEventArgs e)
		{
			guarded(() => base.OnNavigating(e));
		}

		protected override void OnNavigated(WebBrowserNavigatedEventArgs e)
		{
			guarded(() => base.OnNavigated(e));
		}

		protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
		{
			guarded(() => base.OnDocumentCompleted(e));
		}

		private void guarded(Action action)
		{
			try
			{
				action();
			}
			catch (Exception x)
			{
				OnExceptionOccurred(new ExceptionOccurredEventArgs(x));
			}
		}

		[DllImport("user32.dll")]
		private static extern IntPtr SetFocus(IntPtr hWnd);
	}
}
