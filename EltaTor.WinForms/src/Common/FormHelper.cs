using System;
using System.Threading;
using System.Windows.Forms;

namespace EltaTor.WinForms.Common
{
	/// <summary>
	/// Runs code on a control's UI thread and other small form helpers.
	/// </summary>
	public static class FormHelper
	{
		public static void SyncOrAsyncInvoke(this Control control, Action action)
		{
			invoke(control, AsyncMode.Auto, action);
		}

		public static void SyncOrAsyncInvoke(this Control control, AsyncMode mode, Action action)
		{
			invoke(control, mode, action);
		}

		/// <summary>
		/// Runs the delegate on the control's thread as the mode says. A control without a
		/// window handle (not yet shown, or disposed) cannot be posted to: an asynchronous call
		/// is then queued on the calling thread's message loop when it has one, anything else
		/// runs at once on the calling thread.
		/// </summary>
		private static void invoke(Control control, AsyncMode mode, Delegate action)
		{
			if (control == null || control.IsDisposed || !control.IsHandleCreated)
			{
				var context = SynchronizationContext.Current;
				if (mode == AsyncMode.Asynchronous && context != null)
				{
					context.Post(_ => run(action), null);
				}
				else
				{
					run(action);
				}
				return;
			}

			switch (mode)
			{
				case AsyncMode.Synchronous:
					if (control.InvokeRequired) control.Invoke(action);
					else run(action);
					break;
				case AsyncMode.Asynchronous:
					control.BeginInvoke(action);
					break;
				default:
					if (control.InvokeRequired) control.BeginInvoke(action);
					else run(action);
					break;
			}
		}

		// Runs a parameterless delegate; its exceptions come through unwrapped.
		private static void run(Delegate action)
		{
			switch (action)
			{
				case Action a:
					a();
					break;
				case MethodInvoker m:
					m();
					break;
				default:
					action.DynamicInvoke();
					break;
			}
		}

		public static void SyncInvoke(this Control control, Action action)
		{
			invoke(control, AsyncMode.Synchronous, action);
		}

		public static void AsyncInvoke(this Control control, Action action)
		{
			invoke(control, AsyncMode.Asynchronous, action);
		}

		public static void AsyncInvoke(this Control control, Delegate action)
		{
			invoke(control, AsyncMode.Asynchronous, action);
		}

		/// <summary>
		/// Brings a minimized form back to its normal size.
		/// </summary>
		public static void Restore(Form form)
		{
			if (form.WindowState == FormWindowState.Minimized)
			{
				form.WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// Activates the form that holds the control (a form itself when the control is one).
		/// </summary>
		public static void Activate(this Control control)
		{
			control.FindForm()?.Activate();
		}
	}
}
