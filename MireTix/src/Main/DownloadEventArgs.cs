/*
 * Carries the URI being downloaded and a destination folder that a handler can change.
 */
using System;

namespace MireTix.Main
{
    public class DownloadEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="downloadUri">Download URI.</param>
        /// <param name="destinationFolderPath">Destination folder path</param>
        public DownloadEventArgs(Uri downloadUri, string destinationFolderPath)
        {
            DownloadUri = downloadUri;
            // The destination path has a public setter, so event handlers can replace it after
            // construction; the URI stays fixed.
            DestinationFolderPath = destinationFolderPath;
        }
        
        /// <summary>
        /// Gets the Download URI.
        /// </summary>
        public Uri DownloadUri { get; }

        /// <summary>
        /// Gets / sets the destination folder path.
        /// </summary>
        public string DestinationFolderPath { get; set; }
    }
}
