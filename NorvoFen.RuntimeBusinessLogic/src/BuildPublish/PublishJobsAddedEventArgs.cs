namespace NorvoFen.RuntimeBusinessLogic.BuildPublish
{
	using System;
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Publishing;

	/// <summary>The files a build wrote, for the publishing that follows it.</summary>
	public class PublishJobsAddedEventArgs : EventArgs
	{
		public PublishJobsAddedEventArgs(IEnumerable<PublishFileOperationJobInfo> infos)
		{
			Infos = new List<PublishFileOperationJobInfo>(infos);
		}

		public List<PublishFileOperationJobInfo> Infos { get; }
	}
}
