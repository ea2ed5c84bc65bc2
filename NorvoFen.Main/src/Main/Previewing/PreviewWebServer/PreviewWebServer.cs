/*
 * Local HTTP server for the editor's page preview. It routes each request by URL prefix: /edit
 * serves from the current base folder, /preview serves from the output folder after on-demand page
 * generation, /_inline-editing serves the bundled editing resources, and /_getlocalfile serves
 * files inside the project folder. Anything else goes to the base module. Initialize(WebProject)
 * must run first, because it sets the folder paths the routes read. Requested paths are resolved
 * and checked for containment by ResolveUri and IsInsideFolder, and DecideFilePath chooses between
 * .html and .php. CheckSendFilePath sends the file, rewriting HTML and CSS through PreviewHelper
 * except under /preview.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebServer;
using EltaTor.Common.IO;

namespace NorvoFen.Main.Main.Previewing.PreviewWebServer
{
    public sealed class PreviewWebServer : WebServer
    {
        /// <summary>
        /// Folder served under /edit. It is null until Initialize calls
        /// SwitchBetweenPreviewAndOutput, and afterwards it always equals either the preview or the
        /// output folder path.
        /// </summary>
        string _currentBaseFolderPath;
        string _inlineEditingBaseFolderPath;
        string _outputBaseFolderPath;
        string _previewBaseFolderPath;
        string _projectFolderPath;

        public string PreviewBaseUrl
        {
            // Trailing slashes are trimmed from CoreBaseUrl first, so a base ending in "/" still
            // yields exactly one "/" before "edit".
            get { return string.Format("{0}/edit", CoreBaseUrl.TrimEnd(new[] { '/' })); }
        }

        public string GetFileUrl
        {
            get { return string.Format("{0}/_getlocalfile", CoreBaseUrl.TrimEnd(new[] { '/' })); }
        }

        public string OutputBaseUrl
        {
            get { return string.Format("{0}/preview", CoreBaseUrl.TrimEnd(new[] { '/' })); }
        }

        public string InlineEditingBaseUrl
        {
            get { return "/_inline-editing"; }
        }

        protected override HttpModule CreateModule()
        {
            return new MyDerivedModule(this);
        }

        /// <summary>
        /// The preview and output folders are created when missing and stored with a trailing
        /// backslash, which the prefix test in IsInsideFolder relies on.
        /// </summary>
        public void Initialize(WebProject webProject)
        {
            _previewBaseFolderPath = ZlpPathHelper.SetBackSlashEnd(ProducerFileHelper.CheckCreateFolder(
                webProject.SettingsOutput.GetPreviewBaseFolder()).FullName, true);

            _outputBaseFolderPath = ZlpPathHelper.SetBackSlashEnd(ProducerFileHelper.CheckCreateFolder(
                webProject.SettingsOutput.GetOutputBaseFolder()).FullName, true);

            _inlineEditingBaseFolderPath = ZlpPathHelper.Combine(MainHost.Current.ApplicationResourcesFolder.FullName, "_inline-editing\\");

            _projectFolderPath = webProject.BaseFolderPath.FullName;

            SwitchBetweenPreviewAndOutput(webProject.SettingsGeneral.UseInlineEditing);

            // The parameterless Initialize runs only after every folder path is set, so the routes
            // never see an unset path once requests arrive.
            Initialize();
        }

        /// <summary>
        /// Returns true when the served folder was unset or has changed. For example, switching
        /// from preview to output returns true, and repeating the same switch returns false.
        /// </summary>
        public bool SwitchBetweenPreviewAndOutput(bool preview)
        {
            var oldFolder = _currentBaseFolderPath;
            _currentBaseFolderPath = preview ? _previewBaseFolderPath : _outputBaseFolderPath;
            return (oldFolder == null || oldFolder != _currentBaseFolderPath);
        }

        internal delegate string NeedModifyHtmlBeforeSending(string html, string contentType);

        /// <summary>
        /// Sends a resolved file, or a 404 when DecideFilePath finds nothing. Only files whose
        /// content type contains "text", and only when allowTextEdit is set, are decoded and passed
        /// through the rewrite delegate; everything else is streamed unchanged.
        /// </summary>
        internal static void CheckSendFilePath(IHttpRequest request, IHttpResponse response, string filePath, bool allowTextEdit,
            NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending)
        {
            filePath = DecideFilePath(filePath);

            if (!string.IsNullOrEmpty(filePath))
            {
                string extension = ZlpPathHelper.GetExtension(filePath);
                response.ContentType = AdjustExtensions(extension);
                bool textStream = allowTextEdit && !(response.ContentType.IndexOf("text", StringComparison.InvariantCultureIgnoreCase) < 0);

                using (var input = new FileStream(
                    ZlpIOHelper.CreateFileHandle(filePath, CreationDisposition.OpenAlways, ZetaLongPaths.Native.FileAccess.GenericRead, ZetaLongPaths.Native.FileShare.Read), System.IO.FileAccess.Read))
                {
                    // The status and caching headers are set before the method check, so HEAD and
                    // GET responses carry the same status and caching headers.
                    response.Status = HttpStatusCode.OK;
                    AddNeverCache(response);

                    if (request.Method != "HEAD")
                    {
                        Trace.WriteLine(string.Format("[Web server] Sending file '{0}'.", filePath));

                        var length = input.Length;
                        if (allowTextEdit && textStream)
                        {
                            // Text files are read in a single Read into a buffer of the full file
                            // length and decoded as UTF-8 before rewriting.
                            byte[] buffer = new byte[length];
                            int count = input.Read(buffer, 0, buffer.Length);

                            if (count > 0)
                            {
                                string text = Encoding.UTF8.GetString(buffer, 0, count);
                                if (needModifyHtmlBeforeSending != null) { text = needModifyHtmlBeforeSending(text, response.ContentType); }
                                text = checkCleanupText(request, text);

                                // The Content-Length is taken from the re-encoded bytes, not the
                                // file size, because rewriting changes the length of the text.
                                byte[] bufferWithBom = GetBytesWithBom(text);

                                response.ContentLength = bufferWithBom.Length;
                                response.SendHeaders();
                                response.SendBody(bufferWithBom, 0, bufferWithBom.Length);
                            }
                        }
                        else
                        {
                            // Binary files keep the file length as Content-Length and are sent in
                            // 8192-byte chunks until Read returns 0.
                            response.ContentLength = length;
                            response.SendHeaders();

                            var buffer = new byte[8192];
                            int count = input.Read(buffer, 0, 8192);
                            while (count > 0)
                            {
                                response.SendBody(buffer, 0, count);
                                count = input.Read(buffer, 0, 8192);
                            }
                        }

                        Trace.WriteLine(string.Format("[Web server] Sent file '{0}'.", filePath));
                    }
                    else
                    {
                        // HEAD requests get headers with a zero length and no body.
                        response.ContentLength = 0;
                        response.SendHeaders();
                        Trace.WriteLine("[Web server] Not sending.");
                    }
                }
            }
            else
            {
                Send404(response, filePath);
            }
        }

        /// <summary>
        /// Returns the file to serve, or null when nothing suitable exists. A .php path must exist,
        /// any other path must exist, and an .html request may be answered from a sibling .php
        /// file.
        /// </summary>
        internal static string DecideFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return filePath;
            }

            if (filePath.EndsWith(".php", StringComparison.InvariantCultureIgnoreCase))
            {
                if (!ZlpIOHelper.FileExists(filePath))
                {
                    return null;
                }

                return filePath;
            }
            
            if (filePath.EndsWith(".html", StringComparison.InvariantCultureIgnoreCase))
            {
                var phpFilePath = Path.ChangeExtension(filePath, ".php");
                if (ZlpIOHelper.FileExists(phpFilePath))
                {
                    if (ZlpIOHelper.FileExists(filePath))
                    {
                        var htmlTime = ZlpIOHelper.GetFileLastWriteTime(filePath);
                        var phpTime = ZlpIOHelper.GetFileLastWriteTime(phpFilePath);
                        // The .php file wins only when it is strictly newer. For example, page.php
                        // written after page.html serves page.php, while equal times keep
                        // page.html. If page.html is missing, page.php is served.
                        if (phpTime > htmlTime)
                        {
                            return phpFilePath;
                        }
                        else
                        {
                            return filePath;
                        }
                    }
                    else
                    {
                        return phpFilePath;
                    }
                }
                else
                {
                    if (!ZlpIOHelper.FileExists(filePath))
                    {
                        return null;
                    }

                    return filePath;
                }
            }

            if (!ZlpIOHelper.FileExists(filePath))
            {
                return null;
            }

            return filePath;
        }

        static string checkCleanupText(IHttpRequest request, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // Cleanup runs only when the User-Agent header contains one fixed marker string.
            // Requests from any other client are returned unchanged.
            var userAgent = request.Headers["User-Agent"];
            if (string.IsNullOrEmpty(userAgent)
                || !userAgent.Contains("72c76c67-7cba-45dd-9039-951c949519e2"))
            {
                return text;
            }

            text = PreviewHelper.RemoveInlineEditingElements(text);
            return text;
        }

        /// <summary>
        /// Accepts an extension with or without its dot, in any case; for example ".JPG" becomes
        /// "jpg" and maps to "image/jpeg". Server-side script extensions are served as text/html.
        /// Null or empty input is returned unchanged.
        /// </summary>
        internal static string AdjustExtensions(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return extension;
            }

            string ext = extension.TrimStart(new[] { '.' }).ToLowerInvariant();
            switch (ext)
            {
                case "html":
                case "php":
                case "asp":
                case "htm":
                case "cfm":
                case "cfml":
                case "aspx":
                case "php3":
                case "php4":
                case "php5":
                case "php6":
                case "phtml":
                case "phtm":
                case "shtml":
                case "shtm":
                case "pl":
                case "jsp":
                case "cgi":
                    return "text/html";
                case "css":
                    return "text/css";
                case "js":
                    return "text/javascript";
                case "png":
                case "gif":
                case "jpeg":
                case "bmp":
                    return "image/" + ext;
                case "jpg":
                    return "image/jpeg";
                case "swf":
                    return "application/x-shockwave-flash";
                default:
                    // Any unlisted extension becomes "application/" plus the extension, for
                    // example "pdf" gives "application/pdf".
                    return "application/" + ext;
            }
        }

        /// <summary>
        /// The URI is URL-decoded and its slashes become backslashes before combining. A request
        /// whose full path leaves the base folder, such as "%2e%2e/x" decoding to "../x", yields
        /// null and therefore a 404.
        /// </summary>
        internal static string ResolveUri(string baseFolderPath, string uri)
        {
            string filePath = ZlpPathHelper.Combine(baseFolderPath, PathHelper.UrlDecode(uri).Replace('/', '\\'));
            return IsInsideFolder(baseFolderPath, filePath) ? filePath : null;
        }

        /// <summary>
        /// An empty base folder stands for the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseFolderPath, string filePath)
        {
            var baseFull = ZlpPathHelper.SetBackSlashEnd(
                ZlpPathHelper.GetFullPath(string.IsNullOrEmpty(baseFolderPath) ? "." : baseFolderPath), true);
            var fileFull = ZlpPathHelper.GetFullPath(filePath);
            // The base path carries a trailing backslash, so a sibling folder such as "C:\site2"
            // does not count as inside "C:\site". A path equal to the base folder itself is
            // accepted by the second test.
            return fileFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase)
                || ZlpPathHelper.SetBackSlashEnd(fileFull, true).Equals(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Leading slashes are removed before the rest is converted as a file URL to a local path.
        /// No containment check happens here; the /_getlocalfile route does that.
        /// </summary>
        internal static string ResolveUriEx(string uri)
        {
            uri = uri.TrimStart(new[] { '/' });
            var filePath = PathHelper.ConvertFileUrlToFilePath(uri);
            return filePath;
        }

        class MyDerivedModule : MyHttpModule
        {
            private readonly PreviewWebServer _owner;

            public MyDerivedModule(PreviewWebServer owner)
                : base(owner)
            {
                this._owner = owner;
            }

            /// <summary>
            /// Routes by the start of the absolute path, in the order /edit, /preview,
            /// /_inline-editing, /_getlocalfile. A handled prefix returns true; a /preview request
            /// for a missing file, or any other path, falls through to the base module.
            /// </summary>
            public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
            {
                string urlAbsolute = request.Uri.AbsolutePath;

                // The rewrite delegate captures the request path and skips all HTML and CSS
                // rewriting for /preview URLs, so the output preview is sent as generated.
                NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending = new NeedModifyHtmlBeforeSending(delegate(string text, string contentType)
                {
                    if (contentType == "text/html")
                    {
                        if (!urlAbsolute.StartsWith("/preview"))
                        {
                            text = PreviewHelper.RemoveUnwantedHtml(text);
                            text = PreviewHelper.InsertAdditionalHtml(text);
                        }
                    }
                    else if (contentType == "text/css")
                    {
                        if (!urlAbsolute.StartsWith("/preview"))
                        {
                            text = PreviewHelper.RemoveUnwantedCss(text);
                        }
                    }
                    return text;
                });

                if (urlAbsolute.StartsWith("/edit"))
                {
                    // /edit serves from whichever folder SwitchBetweenPreviewAndOutput last
                    // selected, with HTML rewriting enabled.
                    string filePath = ResolveUri(_owner._currentBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/edit" }, urlAbsolute)));

                    CheckSendFilePath(request, response, filePath, true, needModifyHtmlBeforeSending);
                    return true;
                }
                else if (urlAbsolute.StartsWith("/preview"))
                {
                    string filePath = ResolveUri(_owner._outputBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/preview" }, urlAbsolute)));
                    if (!string.IsNullOrEmpty(filePath) && ZlpIOHelper.FileExists(filePath))
                    {
                        // The page is generated on demand before it is sent. The file must already
                        // exist for this route to handle the request at all.
                        PreviewPageOnDemandGenerator.CheckGeneratePage(filePath, request.Uri);
                        CheckSendFilePath(request, response, filePath, true, needModifyHtmlBeforeSending);
                        return true;
                    }
                }
                else if (urlAbsolute.StartsWith("/_inline-editing"))
                {
                    string filePath = ResolveUri(_owner._inlineEditingBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/_inline-editing" }, urlAbsolute)));

                    // The editing resources are sent as raw bytes (allowTextEdit is false) and are
                    // never rewritten.
                    CheckSendFilePath(request, response, filePath, false, needModifyHtmlBeforeSending);
                    return true;
                }
                else if (urlAbsolute.StartsWith("/_getlocalfile"))
                {
                    string filePath = ResolveUriEx(CleanUriEnd(RemoveUriStart(new[] { "/_getlocalfile" }, urlAbsolute)));
                    // Local files are served only from inside the project folder. Anything else is
                    // set to null, which CheckSendFilePath answers with a 404.
                    if (string.IsNullOrEmpty(filePath) || !IsInsideFolder(_owner._projectFolderPath, filePath))
                    {
                        filePath = null;
                    }

                    CheckSendFilePath(request, response, filePath, false, needModifyHtmlBeforeSending);
                    return true;
                }

                return base.Process(request, response, session);
            }
        }
    }
}
