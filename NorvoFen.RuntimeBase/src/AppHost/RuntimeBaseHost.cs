namespace NorvoFen.RuntimeBase.AppHost
{
	using System;
	using NorvoFen.RuntimeBase.Configuration;
	using NorvoFen.RuntimeBase.ThreadPooling;

	/// <summary>
	/// The base of every program's host: the one instance of the running program that the
	/// libraries ask about the program's state.
	/// </summary>
	public abstract class RuntimeBaseHost
	{
		private readonly RuntimeBaseConfiguration _runtimeBaseConfiguration = new RuntimeBaseConfiguration();

		protected RuntimeBaseHost()
		{
			Current = this;
		}

		/// <summary>
		/// The host of the running program.
		/// </summary>
		public static RuntimeBaseHost Current { get; private set; }

		/// <summary>
		/// True once the program has begun to exit.
		/// </summary>
		public bool IsExiting { get; set; }

		public ThreadPoolManager ThreadPoolManager => ThreadPoolManager.Instance;

		public RuntimeBaseConfiguration RuntimeBaseConfiguration => _runtimeBaseConfiguration;

		/// <summary>
		/// Tells the user (or the log, in a program without windows) about an exception that
		/// happened in the background.
		/// </summary>
		public abstract void NotifyAboutException(Exception x);
	}
}
