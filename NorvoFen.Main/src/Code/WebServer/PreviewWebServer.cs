/*
 * Serves preview pages, generated output, inline-editing resources and project files to the
 * embedded browser through the module of the ExtendedWebBrowser WebServer base class. Initialize
 * fixes four folders from the project and its settings, picks the folder that /edit serves, and
 * then calls the base Initialize. MyDerivedModule.Process maps each URL prefix onto one folder,
 * rejects paths that leave it, and passes the file to CheckSendFilePath; unknown prefixes fall
 * through to the base module. Small text responses are rewritten by PreviewHelper through one
 * shared delegate before sending.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;

using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;

using NorvoFen.RuntimeBase.AppHost;

using NorvoFen.RuntimeGui.ExtendedWebBrowser;

using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

using NorvoFen.Main.Code.AppHost;

using NorvoFen.Main.UI.Main.MainWindow;

using ZetaLongPaths;
using Zeta.EnterpriseLibrary.Common.IO;

using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.CommandRouting;
using Zeta.EnterpriseLibrary.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Code.WebServer {
    public sealed class PreviewWebServer : NorvoFen.RuntimeGui.ExtendedWebBrowser.WebServer {
        string _currentBaseFolderPath;
        string _previewBaseFolderPath;
        string _outputBaseFolderPath;
        string _inlineEditingBaseFolderPath;
        string _projectFolderPath;

        #region Base Impl
        /// <summary>
        /// Returns MyDerivedModule, which handles the prefixes this class knows and hands every
        /// other path to its base Process.
        /// </summary>
        protected override HttpModule CreateModule() {
            return new MyDerivedModule(this);
        }
        #endregion

        internal delegate string NeedModifyHtmlBeforeSending(string html);

        #region Public Impl
        /// <summary>
        /// The folder fields are set before SwitchBetweenPreviewAndOutput, which reads the preview
        /// and output paths, and both happen before the base Initialize. The project folder gets a
        /// trailing backslash so the prefix test for /_getlocalfile cannot accept a sibling such as
        /// "C:\proj2" for "C:\proj".
        /// </summary>
        public void Initialize(WebProject webProject) {
            _previewBaseFolderPath = PathHelper.SetBackSlashEnd(ProducerFileHelper.CheckCreateFolder(webProject.SettingsOutput.GetPreviewBaseFolder()).FullName, addFolderSepToBS:true);
            _outputBaseFolderPath = PathHelper.SetBackSlashEnd(ProducerFileHelper.CheckCreateFolder(webProject.SettingsOutput.GetOutputBaseFolder()).FullName, addFolderSepToBS:true);
            _inlineEditingBaseFolderPath = PathHelper.Combine(MainHost.Current.LanguageDependentApplicationResourcesFolder.FullName, "_inline-editing\\");
            _projectFolderPath = PathHelper.SetBackSlashEnd(webProject.ProjectFolderPath.FullName, addFolderSepToBS:true);

            SwitchBetweenPreviewAndOutput(webProject.SettingsGeneral.UseInlineEditing);
            
            Initialize();
        }

        /// <summary>
        /// Chooses the folder that /edit serves and returns true when it changed or was unset: the
        /// first call returns true, and a repeat with the same flag returns false. /preview always
        /// uses the output folder.
        /// </summary>
        public bool SwitchBetweenPreviewAndOutput(bool preview) {
            string oldBaseFolderPath = _currentBaseFolderPath;
            _currentBaseFolderPath = (preview ? _previewBaseFolderPath : _outputBaseFolderPath);
            return (oldBaseFolderPath == null || oldBaseFolderPath != _currentBaseFolderPath);
        }

        public string PreviewBaseUrl {
            get {
                return string.Format("{0}/edit", this.CoreBaseUrl.TrimEnd('/'));
            }
        }

        public string GetFileUrl {
            get {
                return string.Format("{0}/_getlocalfile", this.CoreBaseUrl.TrimEnd('/'));
            }
        }

        public string OutputBaseUrl {
            get {
                return string.Format("{0}/preview", this.CoreBaseUrl.TrimEnd('/'));
            }
        }

        public string InlineEditingBaseUrl {
            get {
                return "/_inline-editing";
            }
        }

        #endregion

        #region MyDerivedModule
        class MyDerivedModule : MyModule {
            PreviewWebServer _owner;
            
            /// <summary>
            /// Shared by every module instance. RemoveUnwantedHtml runs first, cutting text before
            /// the DOCTYPE and rewriting iframe tags; InsertAdditionalHtml then adds the head
            /// additions and applies ScriptRemover.
            /// </summary>
            static NeedModifyHtmlBeforeSending _needModifyHtmlBeforeSending = delegate(string html) {
                html = PreviewHelper.RemoveUnwantedHtml(html);
                html = PreviewHelper.InsertAdditionalHtml(html);
                return html;
            };

            public MyDerivedModule(PreviewWebServer owner): base(owner) {
                _owner = owner;
            }

            /// <summary>
            /// /edit and /preview allow text rewriting. /_inline-editing and /_getlocalfile pass
            /// allowTextEdit false, so the delegate they pass is never called. Handled prefixes
            /// return true.
            /// </summary>
            public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session) {
                string requestPath = request.Uri.AbsolutePath;

                if (requestPath.StartsWith("/edit")) {
                    string requestFilePath = ResolveUri(_owner._currentBaseFolderPath, CleanUriEnd(RemoveUriStart(new string[]{ "/edit" }, requestPath)));
                    CheckSendFilePath(request, response, requestFilePath, allowTextEdit: true, needModifyHtmlBeforeSending : _needModifyHtmlBeforeSending);
                    
                } else if (requestPath.StartsWith("/preview")) {
                    string requestFilePath = ResolveUri(_owner._outputBaseFolderPath, CleanUriEnd(RemoveUriStart(new string[]{ "/preview" }, requestPath)));
                    // Generation runs only for a path inside the output folder and before the file
                    // is read, so a fresh page is sent, while a null path goes straight to the
                    // 404.
                    if (requestFilePath != null) {
                        PreviewPageOnDemandGenerator.CheckGeneratePage(requestFilePath, request.Uri);
                    }
                    CheckSendFilePath(request, response, requestFilePath, allowTextEdit: true, needModifyHtmlBeforeSending : _needModifyHtmlBeforeSending);
                    
                } else if (requestPath.StartsWith("/_inline-editing")) {
                    string requestFilePath = ResolveUri(_owner._inlineEditingBaseFolderPath, CleanUriEnd(RemoveUriStart(new string[] { "/_inline-editing" }, requestPath)));
                    CheckSendFilePath(request, response, requestFilePath, allowTextEdit: false, needModifyHtmlBeforeSending : _needModifyHtmlBeforeSending);
                    
                } else if (requestPath.StartsWith("/_getlocalfile")) {
                    // The converted local path is accepted only when its full form lies under the
                    // project folder; an empty result or any other location becomes null and gets
                    // a 404.
                    string requestFilePath = ResolveUriEx(CleanUriEnd(RemoveUriStart(new string[] { "/_getlocalfile" }, requestPath)));
                    if (string.IsNullOrEmpty(requestFilePath) || !ZlpPathHelper.GetFullPath(requestFilePath).StartsWith(_owner._projectFolderPath, StringComparison.OrdinalIgnoreCase)) {
                        requestFilePath = null;
                    }
                    CheckSendFilePath(request, response, requestFilePath, allowTextEdit: false, needModifyHtmlBeforeSending : _needModifyHtmlBeforeSending);
                    
                } else {
                    return base.Process(request, response, session);
                }
                return true;
            }
        }
        #endregion

        /// <summary>
        /// A null or missing file gets a 404 with an empty path in the message; otherwise the
        /// status is set to OK and no-cache headers are added. When allowTextEdit holds and the
        /// MIME type contains "text" (HTML, CSS and JavaScript all do), a file under 49152 bytes is
        /// read whole, decoded as UTF-8, passed through the delegate and checkCleanupText, and sent
        /// with the re-encoded length. Larger or non-text files are streamed in 8192-byte chunks;
        /// HEAD gets headers only.
        /// </summary>
        internal static void CheckSendFilePath(IHttpRequest request, IHttpResponse response, string filePath, bool allowTextEdit, NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending) {
            if (filePath != null && ZlpIOHelper.FileExists(filePath)) {
                string fileExtension = ZlpPathHelper.GetExtension(filePath);
                // AdjustExtensions returns a MIME type, not an extension, so its result goes
                // straight into ContentType.
                response.ContentType = AdjustExtensions(fileExtension);
                bool edit = allowTextEdit && response.ContentType.IndexOf("text", StringComparison.InvariantCultureIgnoreCase) >= 0;

                using (FileStream fs = new FileStream(ZlpIOHelper.CreateFileHandle(filePath, ZetaLongPaths.Native.CreationDisposition.OpenAlways, ZetaLongPaths.Native.FileAccess.GenericRead, ZetaLongPaths.Native.FileShare.Read), FileAccess.Read)) {
                    response.Status = System.Net.HttpStatusCode.OK;
                    AddNeverCache(response);

                    if (request.Method != "HEAD") {
                        Trace.WriteLine(string.Format("[Web server] Sending file '{0}'.", filePath));

                        long fileLength = fs.Length;
                        if (allowTextEdit && edit && fileLength < 49152) {
                            byte[] buffer = new byte[fileLength];
                            int rc = fs.Read(buffer, 0, buffer.Length);

                            if (rc > 0) {
                                string text = Encoding.UTF8.GetString(buffer, 0, rc);
                                
                                if (needModifyHtmlBeforeSending != null) {
                                    text = needModifyHtmlBeforeSending(text);
                                }
                                text = checkCleanupText(request, text);
                                
                                byte[] bufferWithBom = GetBytesWithBom(text);
                                response.ContentLength = bufferWithBom.Length;
                                response.SendHeaders();
                                response.SendBody(bufferWithBom, 0, bufferWithBom.Length);
                            }
                           
                        } else {                            
                            response.ContentLength = fileLength;
                            response.SendHeaders();

                            const int bufferSize = 8192;
                            byte[] buffer = new byte[bufferSize];
                            int rc = fs.Read(buffer, 0, bufferSize);
                            while (rc > 0) {
                                response.SendBody(buffer, 0, rc);
                                rc = fs.Read(buffer, 0, bufferSize);
                            }
                        }

                        Trace.WriteLine(string.Format("[Web server] Sent file '{0}'.", filePath));
                    } else {
                        response.ContentLength = 0;
                        response.SendHeaders();
                        Trace.WriteLine("[Web server] Not sending.");
                    }
                }
            } else {
                Send404(response, filePath ?? string.Empty);
            }
        }
        /// <summary>
        /// Applies PreviewHelper.RemoveInlineEditingElements only when the User-Agent header
        /// contains a fixed marker string; empty text or a missing header leaves the text as it is.
        /// </summary>
        static string checkCleanupText(IHttpRequest request, string text) { 
            if(!string.IsNullOrEmpty(text)) {
                string agentExtra = request.Headers["User-Agent"];
                if(!string.IsNullOrEmpty(agentExtra) && agentExtra.Contains("72c76c67-7cba-45dd-9039-951c949519e2")) {
                    text = PreviewHelper.RemoveInlineEditingElements(text);
                }
            }
            return text;
        }

        /// <summary>
        /// Compares the extension lowercased and without its dot. Script pages give "text/html",
        /// images give "image/" plus the extension, and anything unlisted gives "application/" plus
        /// it: ".PHP" gives "text/html", ".jpg" gives "image/jpg", ".woff" gives
        /// "application/woff". Empty or null input is returned unchanged.
        /// </summary>
        internal static string AdjustExtensions(string extension) {
            if(!string.IsNullOrEmpty(extension)) {
                string newExt = extension.TrimStart('.').ToLowerInvariant();
                switch (newExt) {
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
                    case "jpg":
                    case "jpeg":
                    case "bmp":
                        return "image/" + newExt;
                    
                    case "swf":
                        return "application/x-shockwave-flash";

                    default:
                        return "application/" + newExt;
                }
            } else {
                return extension;
            }
        }
        /// <summary>
        /// Returns the combined path as built, not its normalized form, when that normalized form
        /// lies inside the base folder, else null. A backslash is appended before the prefix test
        /// so the base folder itself passes: base "C:\out\" and a path normalizing to "C:\out"
        /// compare as "C:\out\". A path normalizing to "C:\x.html" gives null, and an empty base
        /// skips the check.
        /// </summary>
        internal static string ResolveUri(string baseFolderPath, string uri) {
            string fulllUrl = PathHelper.Combine(baseFolderPath, uri.Replace('/', '\\'));

            if (!string.IsNullOrEmpty(baseFolderPath)) {
                string fullBase = ZlpPathHelper.GetFullPath(baseFolderPath);
                if (!fullBase.EndsWith("\\")) {
                    fullBase += "\\";
                }
                string fullPath = ZlpPathHelper.GetFullPath(fulllUrl);
                if (!(fullPath + "\\").StartsWith(fullBase, StringComparison.OrdinalIgnoreCase)) {
                    return null;
                }
            }

            return fulllUrl;
        }
        /// <summary>
        /// Leading slashes are stripped before PathHelper.ConvertFileUrlToFilePath; the check
        /// against the project folder is left to the caller.
        /// </summary>
        internal static string ResolveUriEx(string uri) {
            uri = uri.TrimStart('/');
            string fulllUrl = PathHelper.ConvertFileUrlToFilePath(uri);
            return fulllUrl;
        }
    }
}
