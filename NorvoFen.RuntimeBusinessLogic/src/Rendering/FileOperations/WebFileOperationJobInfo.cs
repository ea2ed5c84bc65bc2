namespace NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations
{
	using System;
	using System.Threading;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

	/// <summary>
	/// A file operation of building or publishing: what it does, what it stems from (an asset, a
	/// template ...) and when it was queued. A job not stored yet has a temporary (negative) ID.
	/// </summary>
	public abstract class WebFileOperationJobInfo
	{
		private static long _lastTemporaryID;

		protected WebFileOperationJobInfo(WebProject webProject)
		{
			WebProject = webProject;
			Date = DateTime.Now;
			GenerateTemporaryID();
		}

		public WebProject WebProject { get; }

		public long ID { get; protected set; }

		public FileOperationType OperationType { get; set; }

		public FileOperationOriginalType OriginalType { get; set; }

		/// <summary>The ID of the asset, page ... the job stems from.</summary>
		public long OriginalID { get; set; }

		public string UserReadableName { get; set; }

		public DateTime Date { get; set; }

		/// <summary>Gives the job a new temporary ID, unique while the program runs.</summary>
		public void GenerateTemporaryID()
		{
			ID = -Interlocked.Increment(ref _lastTemporaryID);
		}

		public abstract void Store();

		public abstract void Delete();

		public override string ToString()
		{
			return UserReadableName ?? base.ToString();
		}
	}
}
