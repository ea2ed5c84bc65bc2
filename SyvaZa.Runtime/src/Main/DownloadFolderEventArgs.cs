using System;
using System.ComponentModel;

namespace SyvaZa.Runtime.Main
{
	/// <summary>
	/// Contains event data for the DownloadFolderAsync method completed event.
	/// </summary>
	public class DownloadFolderCompletedEventArgs : AsyncCompletedEventArgs
	{
		/// <summary>
		/// Gets a value indicating the final status of the download operation.
		/// </summary>
		public DownloadFolderResult Result { get; private set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="result">Operation result.</param>
		/// <param name="error">Operation error.</param>
		/// <param name="cancelled">Operation cancelled.</param>
		/// <param name="userState">User state.</param>
		public DownloadFolderCompletedEventArgs (DownloadFolderResult result, Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
		{
			Result = result;
		}
	}

	/// <summary>
	/// Contains event data for the DownloadFolderAsync progress changed event.
	/// </summary>
	public class DownloadFolderProgressChangedEventArgs : ProgressChangedEventArgs
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="progressPercentage">Progress percentage.</param>
		/// <param name="userState">User state.</param>
		public DownloadFolderProgressChangedEventArgs (int progressPercentage, object userState) : base (progressPercentage, userState)
		{
		}
	}
}
