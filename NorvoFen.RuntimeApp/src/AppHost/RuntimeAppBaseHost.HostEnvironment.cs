namespace NorvoFen.RuntimeApp.AppHost
{
	using System;
	using EltaTor.Logging;
	using NorvoFen.CommonInterfaces;

	public abstract partial class RuntimeAppBaseHost
	{
		/// <summary>
		/// Raised for an exception before the host shows its own error dialog; a listener (e.g. a
		/// running build's window) sets <see cref="ExceptionOccurredEventArgs.RoutingResult"/>
		/// when it showed it itself.
		/// </summary>
		public FastSmartWeakEvent<EventHandler<ExceptionOccurredEventArgs>> ExceptionOccurred { get; } = new FastSmartWeakEvent<EventHandler<ExceptionOccurredEventArgs>>();

		protected virtual void OnExceptionOccurred(ExceptionOccurredEventArgs args)
		{
			ExceptionOccurred.Raise(this, args);
		}
	}
}
