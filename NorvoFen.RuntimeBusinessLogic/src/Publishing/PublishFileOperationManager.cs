namespace NorvoFen.RuntimeBusinessLogic.Publishing
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The project's internal list of the files sent to the web server, each with the size and time of
	/// change it had when sent (kept in the project's database). A publishing sends the files that are
	/// not on it as they are now; <see cref="DeleteAll"/> empties it, so that the next publishing sends everything.
	/// </summary>
	public sealed class PublishFileOperationManager : IDisposable
	{
		private const string Prefix = @"PublishedFile.";

		private readonly WebProject _project;

		public PublishFileOperationManager(WebProject project, StoreInformation storeInformation)
		{
			_project = project;
			StoreInformation = storeInformation;
		}

		public StoreInformation StoreInformation { get; }

		/// <summary>The files on the list (relative to the output folder, '/' between folders) and how each was when sent.</summary>
		public Dictionary<string, string> GetPublishedFiles()
		{
			return _project.ReadSettings(Prefix).ToDictionary(p => p.Key.Substring(Prefix.Length), p => p.Value);
		}

		/// <summary>The files the next publishing sends: those not on the list as they are now.</summary>
		public List<PublishFileOperationJobInfo> GetAllDirtyJobs()
		{
			var parameters = new NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish.PublishParameterInfo(_project, StoreInformation);
			parameters.AutoConfigureForPublish(NorvoFen.RuntimeBusinessLogic.BuildPublish.ListFillMode.Full);
			return parameters.PageJobsToCopy.Concat(parameters.NonPageJobsToCopy).ToList();
		}

		public void MarkPublished(string relativeFilePath, string stamp)
		{
			_project.WriteSetting(Prefix + relativeFilePath, stamp);
			_project.WriteSetting(WebProjectStatistics.LastPublishedDateSettingName, System.DateTime.Now.ToString(@"o", System.Globalization.CultureInfo.InvariantCulture));
		}

		public void DeleteAll()
		{
			foreach (var file in GetPublishedFiles().Keys)
			{
				_project.WriteSetting(Prefix + file, null);
			}
		}

		/// <summary>Empties the project's list of sent files, so that the next publishing sends everything.</summary>
		public static void ClearCacheAll(WebProject project)
		{
			using (var manager = new PublishFileOperationManager(project, StoreInformation.All))
			{
				manager.DeleteAll();
			}
		}

		public void Dispose()
		{
		}
	}
}
