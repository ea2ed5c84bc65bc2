using System;
using System.Windows.Forms;

namespace NorvoFen.Main.ErrorHandling
{
	/// <summary>
	/// Helper.
	/// </summary>
	public static class FormHelper
	{
		/// <summary>
		/// Runs the delegate with its arguments on the control's UI thread as the mode says
		/// (<see cref="EltaTor.WinForms.Common.FormHelper"/> does the work).
		/// </summary>
		public static void SyncOrAsyncInvoke(Control control, EltaTor.WinForms.Common.AsyncMode mode, Delegate action, params object[] args)
		{
			EltaTor.WinForms.Common.FormHelper.SyncOrAsyncInvoke(control, mode, () => action.DynamicInvoke(args));
		}

		/// <summary>
		/// Getting handle.
		/// </summary>
		/// <param name="control">Control.</param>
		public static IntPtr SafeGetHandle(this Control control)
		{
			if (control is null)
			{
				return IntPtr.Zero;
			}

			if (control.InvokeRequired)
			{
				var handle = IntPtr.Zero;
				control.Invoke(new MethodInvoker(() => { handle = control.Handle; }));
				return handle;
			}
			else
			{
				return control.Handle;
			}
		}

		/// <summary>
		/// Find deep control.
		/// </summary>
		/// <typeparam name="T">Control.</typeparam>
		/// <param name="control">Control.</param>
		/// <returns>Found control.</returns>
		public static T DeepFindControlOfType<T>(this Control control) where T : Control
		{
			foreach (Control child in control.Controls)
			{
				if (child.GetType() == typeof(T))
				{
					return (T)child;
				}
			}

			if (control.Controls.Count > 0)
			{
				foreach (Control child in control.Controls)
				{
					var result = DeepFindControlOfType<T>(child);
					if (result != null)
						return result;
				}
			}

			return null;
		}
	}
}
