/*
 * The constructor saves the current cursor state and switches to the wait cursor. With an owner
 * that resolves to a live control, only that control's Cursor and UseWaitCursor change; otherwise
 * the application-wide UseWaitCursor does. Cursor.Current changes in both cases, and Dispose puts
 * back what was saved.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace EltaTor.WinForms.Common
{
	/// <summary>
	/// Shows the wait cursor over a control (or the whole application) while in scope:
	/// <c>using (new WaitCursor(this)) { ... }</c>. Disposing restores the previous cursor.
	/// </summary>
	public sealed class WaitCursor : IDisposable
	{
		private readonly Control _control;
		private readonly Cursor _previousCursor;
		private readonly bool _previousUseWaitCursor;
		private bool _disposed;

		public WaitCursor()
			: this(null, WaitCursorOption.Normal)
		{
		}

		public WaitCursor(WaitCursorOption option)
			: this(null, option)
		{
		}

		public WaitCursor(IWin32Window owner)
			: this(owner, WaitCursorOption.Normal)
		{
		}

		public WaitCursor(IWin32Window owner, WaitCursorOption option)
		{
			// An owner that is not a Control is looked up by its window handle. When no control is
			// found, the application-wide branch below is taken.
			_control = owner as Control ?? (owner == null ? null : Control.FromHandle(owner.Handle));
			if (_control != null && !_control.IsDisposed)
			{
				_previousCursor = _control.Cursor;
				_previousUseWaitCursor = _control.UseWaitCursor;
				_control.UseWaitCursor = true;
				_control.Cursor = Cursors.WaitCursor;
			}
			else
			{
				_previousCursor = Cursor.Current;
				_previousUseWaitCursor = System.Windows.Forms.Application.UseWaitCursor;
				System.Windows.Forms.Application.UseWaitCursor = true;
			}

			Cursor.Current = Cursors.WaitCursor;

			if (option == WaitCursorOption.ShortSleep)
			{
				// Blocks the calling thread for 10 ms.
				Thread.Sleep(10);
			}
		}

		public void Dispose()
		{
			// Repeated Dispose calls do nothing, so the saved state is restored only once.
			if (_disposed) return;
			_disposed = true;

			if (_control != null)
			{
				if (!_control.IsDisposed)
				{
					_control.UseWaitCursor = _previousUseWaitCursor;
					_control.Cursor = _previousCursor;
				}
			}
			else
			{
				System.Windows.Forms.Application.UseWaitCursor = _previousUseWaitCursor;
			}

			// Falls back to the default cursor when no previous cursor was saved.
			Cursor.Current = _previousCursor ?? Cursors.Default;
		}
	}
}
