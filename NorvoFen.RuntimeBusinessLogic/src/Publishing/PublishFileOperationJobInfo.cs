namespace NorvoFen.RuntimeBusinessLogic.Publishing
{
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
	using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// A file of the built website that a publishing sends (<see cref="RelativePath"/>, below the
	/// output folder). The queue is what differs from the project's list of sent files
	/// (<see cref="PublishFileOperationManager"/>): <see cref="Delete"/> takes the file off it (as
	/// if sent as it is now), <see cref="Store"/> puts it on it again.
	/// </summary>
	public class PublishFileOperationJobInfo : WebFileOperationJobInfo
	{
		private readonly PublishParameterInfo _parameters;

		public PublishFileOperationJobInfo(WebProject webProject, PublishParameterInfo parameters, string relativePath)
			: base(webProject)
		{
			_parameters = parameters;
			RelativePath = relativePath;
			UserReadableName = relativePath;
			OperationType = FileOperationType.Publishing;
		}

		/// <summary>The file below the output folder, '/' between folders.</summary>
		public string RelativePath { get; }

		public override void Store()
		{
			using (var manager = new PublishFileOperationManager(WebProject, _parameters.StoreInformation))
			{
				manager.MarkPublished(RelativePath, null);
			}
		}

		public override void Delete()
		{
			_parameters.MarkPublished(RelativePath);
		}

		public override bool Equals(object obj)
		{
			return obj is PublishFileOperationJobInfo other && other.RelativePath == RelativePath;
		}

		public override int GetHashCode()
		{
			return RelativePath?.GetHashCode() ?? 0;
		}
	}
}
