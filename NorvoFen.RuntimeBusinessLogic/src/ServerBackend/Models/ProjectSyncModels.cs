namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Models
{
	/// <summary>Whether the project changed since it was last put on (or taken from) its server backend.</summary>
	public class ProjectOnServerDiffResult
	{
		/// <summary>Nothing changed: there is nothing to upload.</summary>
		public bool None { get; set; }

		/// <summary>The project's files as they are now (see <see cref="Controllers.ProjectSyncFingerprint"/>).</summary>
		public string Fingerprint { get; set; }
	}

	/// <summary>Whether the server backend holds a newer project than this client has.</summary>
	public class CheckIsSaveToDownloadResultModel
	{
		public bool NeedDownload { get; set; }

		public string Message { get; set; }
	}

	/// <summary>What taking the project from the server backend did.</summary>
	public class DoDownloadResultModel
	{
		public bool DownloadedAnything { get; set; }

		/// <summary>The whole project came anew (so its website is to be rebuilt).</summary>
		public bool DidAFullDownload { get; set; }
	}
}
