namespace NorvoFen.RuntimeBusinessLogic.BuildPublish.Build
{
	using System;

	/// <summary>What a finished build (or build and publish) tells the one who started it.</summary>
	public class AfterBuiltInformation
	{
		public AfterBuiltInformation(Exception error, bool? isLast = null)
		{
			Error = error;
			IsLast = isLast;
		}

		/// <summary>Null when the build succeeded; else why it failed or that it was cancelled.</summary>
		public Exception Error { get; }

		/// <summary>Whether this was the last of several operations run one after another; null when not told.</summary>
		public bool? IsLast { get; }
	}
}
