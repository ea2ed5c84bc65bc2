namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Cloud
{
	using System;

	/// <summary>
	/// The cloud copy of a project cannot be synchronized; <see cref="Type"/> says why.
	/// </summary>
	public class CloudException : Exception
	{
		public CloudException(ExceptionType type, string message)
			: base(message)
		{
			Type = type;
		}

		public ExceptionType Type { get; }

		public enum ExceptionType
		{
			/// <summary>The other end was written by a newer version of the program.</summary>
			RemoteVersionIsNewer
		}
	}
}
