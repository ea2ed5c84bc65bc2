namespace TordaLor.ClientRuntime
{
	/// <summary>
	/// Eine Datei auf dem Server.
	/// </summary>
	public class HostingClientRemoteFileInfo
	{
		public string RelativeFilePathToRequestedFolder { get; set; }

		public string RelativeFilePathToRoot { get; set; }

		public long FileSize { get; set; }
	}
}
