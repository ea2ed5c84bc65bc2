/*
 * Streams one URL response into a file in 4096-byte blocks, using the given proxy when one is
 * passed. The cancelable is checked before the request is sent and again for each block before it
 * is written, so a cancel stops the download with an exception from CancelHelper.
 */
using System.IO;
using System.Net;
using EltaTor.Common.IO;
using EltaTor.Logging;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    /// <summary>
    /// Downloads a URL into a file (any old file is replaced), checking the cancelable before the
    /// request and before each block.
    /// </summary>
    internal static class FromUrlDownloader
    {
        public static void DownloadToFile(string url, string filePath, Cancelable cancelable, IWebProxy proxy)
        {
            LogCentral.Current.Info("Downloading from URL '" + url + "' to file '" + filePath + "'.");
            // Checked before the request, so an already canceled operation sends nothing.
            CancelHelper.CheckThrowCancel(cancelable);
            var request = WebRequest.Create(url);
            if (proxy != null)
            {
                request.Proxy = proxy;
            }
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var output = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                var buffer = new byte[4096];
                int read;
                // Read returns 0 only at the end of the stream. Shorter reads are written with
                // their actual length.
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // A cancel here leaves the file with the blocks written so far.
                    CancelHelper.CheckThrowCancel(cancelable);
                    output.Write(buffer, 0, read);
                }
            }
        }
    }
}
