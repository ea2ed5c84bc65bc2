using System;
using System.Threading;
using System.Windows.Forms;

namespace NorvoFen.Tests
{
	/// <summary>
	/// While it lives, the work that the code hands back to "the UI thread" (a BackgroundWorker's events, a posted call) comes
	/// through this thread's message loop, which the test turns, as in the program. Mono's own WinForms context posts to the
	/// thread that first made one, and xUnit runs tests on more than one thread, so that may be another test's.
	/// </summary>
	internal sealed class ThisThreadsLoop : SynchronizationContext, IDisposable
	{
		private readonly SynchronizationContext _outer = Current;
		private readonly bool _autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
		private readonly Control _control;

		public ThisThreadsLoop()
		{
			WindowsFormsSynchronizationContext.AutoInstall = false;
			_control = new Control();
			_control.CreateControl();
			SetSynchronizationContext(this);
		}

		public override void Post(SendOrPostCallback d, object state) => _control.BeginInvoke(d, state);

		public override void Send(SendOrPostCallback d, object state) => _control.Invoke(d, state);

		public void Dispose()
		{
			SetSynchronizationContext(_outer);
			WindowsFormsSynchronizationContext.AutoInstall = _autoInstall;
			_control.Dispose();
		}
	}
}
