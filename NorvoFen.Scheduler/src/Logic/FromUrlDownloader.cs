/*
 * Streams the response from a URL into a file in 4 KB blocks, inside a protector wrapper from the
 * long-path library. Any existing file is deleted first and then recreated. The cancelable is
 * checked before the request and before each block is written.
 */
using System;
using System.Net;
using NorvoFen.Scheduler.App;
using NorvoFen.CommonInterfaces;
using ZetaLongPaths.Native;
using EltaTor.Common;
using EltaTor.Common.IO;
using ZetaLongPaths;
using EltaTor.Logging;

namespace NorvoFen.Scheduler.Logic
{
    /// <summary>
    /// Provides a method to download a file from an url.
    /// </summary>
    internal static class FromUrlDownloader
    {
        public static void DownloadToFile(string url, string filePath, Cancelable cancelable, IWebProxy proxy)
        {
            ZlpSimpleFileAccessProtector.Protect(new Action(() =>
            {
                LogCentral.Current.Info("Downloading from URL „" + url + "“ to file „" + filePath + "“.");
                ZlpSafeFileOperations.SafeDeleteFile(filePath);
                CancelHelper.CheckThrowCancel(cancelable);

                WebRequest request = WebRequest.Create(url);
                // A supplied proxy replaces the request's default one; null keeps the default.
                if (proxy != null) request.Proxy = proxy;
                WebResponse myResponse = request.GetResponse();

                using (System.IO.Stream stream = myResponse.GetResponseStream())
                {
                    // The file is opened through a native handle with create-always and shared
                    // read access, so other readers can open it while it is being written.
                    using (var fs = new System.IO.FileStream(ZlpIOHelper.CreateFileHandle(filePath, CreationDisposition.CreateAlways, FileAccess.GenericWrite, FileShare.Read, false), System.IO.FileAccess.Write))
                    {
                        int bufferSize = 1024 * 4;
                        byte[] buffer = new byte[bufferSize];
                        // A null response stream counts as zero bytes read, which leaves the new
                        // file empty.
                        int readLength = stream?.Read(buffer, 0, bufferSize) ?? 0;
                        while (readLength > 0)
                        {
                            CancelHelper.CheckThrowCancel(cancelable);
                            fs.Write(buffer, 0, readLength);
                            readLength = stream?.Read(buffer, 0, bufferSize) ?? 0;
                        }
                    }
                }
            }), null);
        }
    }
}
