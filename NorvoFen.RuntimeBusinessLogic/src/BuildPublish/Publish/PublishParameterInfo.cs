namespace NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Publishing;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// What a publishing sends: the files of the built website (<see cref="RenderEngine.GetOutputFolderPath"/>),
	/// the pages in <see cref="PageJobsToCopy"/>, the other files in <see cref="NonPageJobsToCopy"/>.
	/// <see cref="AutoConfigureForPublish"/> takes the files that changed since they were last sent,
	/// <see cref="AutoConfigureForRepublish"/> every file. The project remembers each file sent
	/// (<see cref="MarkPublished"/>) by its size and time of change, on its <see cref="PublishFileOperationManager"/> list.
	/// </summary>
	public class PublishParameterInfo : IBuildPublishParameterInfo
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

		/// <summary>Runs on the project before the files are sent; null for nothing.</summary>
		public Action<WebProject> PreAction { get; set; }

		/// <summary>The pages to send.</summary>
		public HashSet<PublishFileOperationJobInfo> PageJobsToCopy { get; } = new HashSet<PublishFileOperationJobInfo>();

		/// <summary>The other files to send.</summary>
		public HashSet<PublishFileOperationJobInfo> NonPageJobsToCopy { get; } = new HashSet<PublishFileOperationJobInfo>();

		/// <summary>The files to send, relative to the output folder, with '/' between folders (pages first).</summary>
		public List<string> FilesToPublish => PageJobsToCopy.Concat(NonPageJobsToCopy)
			.Select(j => j.RelativePath).Distinct().OrderBy(f => f, StringComparer.Ordinal).ToList();

		public bool HasAnythingToProcess => PageJobsToCopy.Count > 0 || NonPageJobsToCopy.Count > 0;

		public bool UserCanCancel { get; set; } = true;

		public void AutoConfigureForPublish(ListFillMode listFillMode)
		{
			DirtyMode = BuildPublishDirtyMode.Changed;
			if (listFillMode == ListFillMode.Empty)
			{
				fill(f => false);
				return;
			}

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
			fill(f => listFillMode != ListFillMode.Empty);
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

		/// <summary>The job that sends the file (relative to the output folder).</summary>
		public PublishFileOperationJobInfo MakeJob(string relativeFilePath)
		{
			return new PublishFileOperationJobInfo(WebProject, this, relativeFilePath);
		}

		/// <summary>Whether the file is a page (an HTML or PHP file).</summary>
		public static bool IsPageFile(string relativeFilePath)
		{
			var extension = Path.GetExtension(relativeFilePath)?.ToLowerInvariant();
			return extension == @".html" || extension == @".htm" || extension == @".php";
		}

		private void fill(Func<string, bool> want)
		{
			PageJobsToCopy.Clear();
			NonPageJobsToCopy.Clear();
			var output = RenderEngine.GetOutputFolderPath(WebProject).FullName;
			if (!Directory.Exists(output)) return;

			foreach (var file in Directory.GetFiles(output, @"*", SearchOption.AllDirectories)
				.Select(f => f.Substring(output.Length).TrimStart('/', '\\').Replace('\\', '/'))
				.Where(want))
			{
				(IsPageFile(file) ? PageJobsToCopy : NonPageJobsToCopy).Add(MakeJob(file));
			}
		}

		private string getStamp(string relativeFilePath)
		{
			var file = new FileInfo(GetLocalFilePath(relativeFilePath));
			return file.Length.ToString(CultureInfo.InvariantCulture) + @"/" + file.LastWriteTimeUtc.Ticks.ToString(CultureInfo.InvariantCulture);
		}
	}
}
