namespace NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish
{
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Publishing;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// What a publishing sends: the files of the built website (<see cref="RenderEngine.GetOutputFolderPath"/>).
	/// <see cref="AutoConfigureForPublish"/> takes the files that changed since they were last sent,
	/// <see cref="AutoConfigureForRepublish"/> every file. The project remembers each file sent
	/// (<see cref="MarkPublished"/>) by its size and time of change, on its <see cref="PublishFileOperationManager"/> list.
	/// </summary>
	public class PublishParameterInfo
	{
		public PublishParameterInfo(WebProject webProject, StoreInformation storeInformation)
		{
			WebProject = webProject;
			StoreInformation = storeInformation;
		}

		public WebProject WebProject { get; }

		public StoreInformation StoreInformation { get; }

		public BuildPublishDirtyMode DirtyMode { get; private set; } = BuildPublishDirtyMode.Changed;

		public bool TreatWarningsAsErrors { get; set; }

		/// <summary>The files to send, relative to the output folder, with '/' between folders.</summary>
		public List<string> FilesToPublish { get; } = new List<string>();

		public void AutoConfigureForPublish(ListFillMode listFillMode)
		{
			DirtyMode = BuildPublishDirtyMode.Changed;
			Dictionary<string, string> published;
			using (var manager = new PublishFileOperationManager(WebProject, StoreInformation))
			{
				published = manager.GetPublishedFiles();
			}
			fill(f => !published.TryGetValue(f, out var stamp) || stamp != getStamp(f));
		}

		public void AutoConfigureForRepublish(ListFillMode listFillMode)
		{
			DirtyMode = BuildPublishDirtyMode.All;
			fill(f => true);
		}

		/// <summary>Remembers that the file was sent as it is now.</summary>
		public void MarkPublished(string relativeFilePath)
		{
			using (var manager = new PublishFileOperationManager(WebProject, StoreInformation))
			{
				manager.MarkPublished(relativeFilePath, getStamp(relativeFilePath));
			}
		}

		public string GetLocalFilePath(string relativeFilePath)
		{
			return Path.Combine(RenderEngine.GetOutputFolderPath(WebProject).FullName, relativeFilePath);
		}

		private void fill(System.Func<string, bool> want)
		{
			FilesToPublish.Clear();
			var output = RenderEngine.GetOutputFolderPath(WebProject).FullName;
			if (!Directory.Exists(output)) return;

			FilesToPublish.AddRange(Directory.GetFiles(output, @"*", SearchOption.AllDirectories)
				.Select(f => f.Substring(output.Length).TrimStart('/', '\\').Replace('\\', '/'))
				.OrderBy(f => f, System.StringComparer.Ordinal)
				.Where(want));
		}

		private string getStamp(string relativeFilePath)
		{
			var file = new FileInfo(GetLocalFilePath(relativeFilePath));
			return file.Length.ToString(CultureInfo.InvariantCulture) + @"/" + file.LastWriteTimeUtc.Ticks.ToString(CultureInfo.InvariantCulture);
		}
	}
}
