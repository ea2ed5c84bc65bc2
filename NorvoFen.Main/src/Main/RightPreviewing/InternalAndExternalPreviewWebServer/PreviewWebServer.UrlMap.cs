/*
 * Makes single local files reachable on the preview web server under URL paths that the caller
 * chooses. AddUrlMap and ClearUrlMap change a case-insensitive map from path to file under a lock.
 * The request module looks a path up through TryGetMappedFile before it tries any other route.
 */
using System.Collections.Generic;

namespace NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer
{
    public sealed partial class PreviewWebServer
    {
        private readonly object _urlMapLock = new object();
        private readonly Dictionary<string, string> _urlMap = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>Serves the local file under the path (e.g. "/preview/print.html") and returns its full URL.</summary>
        public string AddUrlMap(string localFilePath, string absoluteUrl)
        {
            // Strips every leading slash and then adds exactly one, so "preview/print.html" and
            // "//preview/print.html" both become "/preview/print.html". A null URL maps to the
            // root "/". Adding the same path again replaces the earlier file.
            var path = "/" + (absoluteUrl ?? string.Empty).TrimStart('/');
            lock (_urlMapLock)
            {
                _urlMap[path] = localFilePath;
            }
            return CoreBaseFullAbsoluteUrl + path.TrimStart('/');
        }

        /// <summary>Forgets the files served by <see cref="AddUrlMap"/>.</summary>
        public void ClearUrlMap()
        {
            lock (_urlMapLock)
            {
                _urlMap.Clear();
            }
        }

        private bool TryGetMappedFile(string absolutePath, out string localFilePath)
        {
            lock (_urlMapLock)
            {
                // A null path is looked up as the empty string. No key matches it, because
                // AddUrlMap gives every key a leading slash.
                return _urlMap.TryGetValue(absolutePath ?? string.Empty, out localFilePath);
            }
        }
    }
}
