using System;

namespace ObriZo.Downloader
{
	public sealed class WebSiteDownloaderOptions
	{
		/// <summary>
		/// The start page of the site.
		/// </summary>
		public Uri DownloadUri { get; set; }

		/// <summary>
		/// The folder that receives the site's files, laid out as their paths on the site.
		/// </summary>
		public string DestinationFolderPath { get; set; }
	}
}
