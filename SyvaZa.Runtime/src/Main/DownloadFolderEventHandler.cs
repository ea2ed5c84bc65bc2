namespace SyvaZa.Runtime.Main
{
	/// <summary>
	/// Represents the method that will handle the <see cref="DownloadFolderAsync()"/> completed event.
	/// </summary>
	/// <param name="sender">Event sender.</param>
	/// <param name="e">Data specific to this event.</param>
	public delegate void DownloadFolderCompletedEventHandler (object sender, DownloadFolderCompletedEventArgs e);

	/// <summary>
	/// Represents the method that will handle the <see cref="DownloadFolderAsync()"/> progress changed event.
	/// </summary>
	/// <param name="sender">Event sender.</param>
	/// <param name="e">Data specific to this event.</param>
	public delegate void DownloadFolderProgressChangedEventHandler (object sender, DownloadFolderProgressChangedEventArgs e);
}
