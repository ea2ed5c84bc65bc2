/*
 * Downloads a URL to a local file with long-path support, deleting any existing file first and
 * streaming the response in 4096-byte chunks. Cancellation is checked before the request and
 * before each chunk is written, and the whole operation runs inside
 * ZlpSimpleFileAccessProtector.Protect.
 */
using System.IO;
using System.Net;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using NorvoFen.CommonInterfaces;
using EltaTor.Common.IO;
using EltaTor.Logging;

namespace NorvoFen.Main.WebAccess
{
    internal static class FromUrlDownloader
    {
        public static void DownloadToFile(string url, string filePath, Cancelable cancelable, IWebProxy proxy)
        {
            ZlpSimpleFileAccessProtector.Protect(() =>
            {
                LogCentral.Current.Info("Downloading from URL „" + url + "“ to file „" + filePath + "“.");
                ZlpSafeFileOperations.SafeDeleteFile(filePath);
                CancelHelper.CheckThrowCancel(cancelable);

                var request = WebRequest.Create(url);
                if (proxy != null)
                    request.Proxy = proxy;
                var response = request.GetResponse();
                using (var stream = response.GetResponseStream())
                {
                    // CreateAlways creates or truncates the file, and Read sharing lets other
                    // readers open it while it is being written.
                    using (var output = new FileStream(ZlpIOHelper.CreateFileHandle(filePath, CreationDisposition.CreateAlways, ZetaLongPaths.Native.FileAccess.GenericWrite, ZetaLongPaths.Native.FileShare.Read, false), System.IO.FileAccess.Write))
                    {
                        var buffer = new byte[4096];
                        // A null response stream reads as zero bytes, leaving an empty file.
                        var read = stream?.Read(buffer, 0, 4096) ?? 0;
                        while (read > 0)
                        {
                            CancelHelper.CheckThrowCancel(cancelable);
                            output.Write(buffer, 0, read);
                            read = stream?.Read(buffer, 0, 4096) ?? 0;
                        }
                    }
                }
            });
        }
    }
}
