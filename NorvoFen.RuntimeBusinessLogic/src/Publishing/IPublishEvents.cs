namespace NorvoFen.RuntimeBusinessLogic.Publishing
{
	using System;

	/// <summary>Told before and after a publishing, and about each file sent.</summary>
	public interface IPublishEvents
	{
		void OnPublishing(PublishingEventArgs args);

		void OnPublished(PublishedEventArgs args);

		void NotifyUploaded(long fileSize, TimeSpan duration);
	}

	public class PublishingEventArgs : EventArgs
	{
		/// <summary>The files about to be sent (local paths).</summary>
		public string[] LocalFilePaths { get; set; }
	}

	public class PublishedEventArgs : EventArgs
	{
		/// <summary>The files sent (remote paths).</summary>
		public string[] RemoteFilePaths { get; set; }
	}
}
