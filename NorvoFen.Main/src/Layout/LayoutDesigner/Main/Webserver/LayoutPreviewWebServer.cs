/*
 * Serves the layout designer's preview over HTTP by mapping request paths to files on disk.
 * SetLayoutPreviewBaseFolderPath stores the project, variant and folder paths on the server.
 * CreateModule supplies the nested module, whose Process reads those private fields, so the setter
 * must run before any preview request reaches a branch that dereferences them. Process tests path
 * prefixes in a fixed order, resolves the rest of the path under the matching folder and sends the
 * file either directly or through Apache. MakeGetFileUrl builds the absolute-path URLs that the
 * "/get-file" branch resolves back to files.
 */
using System.Net;
using System.Text;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer;
using NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer.ApacheWebserver;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebServer;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Webserver
{
    /// <summary>
    /// Pairs the request module with the layout, variant and folder state it needs, and builds URLs
    /// that point back at its own routes.
    /// </summary>
    public sealed class LayoutPreviewWebServer : WebServer
    {
        private RuntimeBusinessLogic.Layouts.Core.Layout? _layout;
        private LayoutVariant? _variant;
        /// <summary>
        /// Root folder for the "/layout-editor" and "/assets" routes; the variant's assets folder
        /// can override single files under it.
        /// </summary>
        private string? _layoutPreviewBaseFolderPath;
        private string? _layoutEditingBaseFolderPath;
        /// <summary>
        /// Folder that "/layout-editor/media" requests resolve into; its parent folder is also
        /// passed to the content-file reroute.
        /// </summary>
        private string? _webOutputMediaFolder;
        private string? _inlineEditingBaseFolderPath;
        private WebProject? _project;

        /// <summary>
        /// Delegates to the string overload using the file's full path.
        /// </summary>
        public string MakeGetFileUrl(ZlpFileInfo filePath)
        {
            return MakeGetFileUrl(filePath.FullName);
        }

        /// <summary>
        /// The URL carries the whole file path, so "/get-file" requests resolve it without a base
        /// folder.
        /// </summary>
        public string MakeGetFileUrl(string filePath)
        {
            // Each path part is encoded on its own as UTF-8, which keeps separators and makes
            // names with spaces or non-ASCII characters safe to put in a URL.
            string safeFilePath = NorvoFen.RuntimeBase.Sys.ProducerPathHelper.UrlEncode(filePath, EltaTor.Common.IO.PathHelper.UrlEncoding.PathPartsCharacterCoded, Encoding.UTF8);
            string url = CoreBaseFullAbsoluteUrl + "get-file/" + safeFilePath;
            return url;
        }

        /// <summary>
        /// Matches the "/layout-editor" prefix that Process tests for.
        /// </summary>
        public string LayoutPreviewBaseUrl => CoreBaseFullAbsoluteUrl + "layout-editor/";

        /// <summary>
        /// "Layout" is passed to the base constructor to identify this server.
        /// </summary>
        public LayoutPreviewWebServer()
            : base("Layout")
        {
        }

        /// <summary>
        /// Passes this server to the module so the module can read the layout state stored by
        /// SetLayoutPreviewBaseFolderPath.
        /// </summary>
        protected override HttpServer.HttpModules.HttpModule CreateModule()
        {
            return new LayoutPreviewWebServerModule(this);
        }

        /// <summary>
        /// Calling this again replaces every stored value, so later requests use the newest layout,
        /// variant and folders.
        /// </summary>
        public void SetLayoutPreviewBaseFolderPath(WebProject project, RuntimeBusinessLogic.Layouts.Core.Layout layout, LayoutVariant variant, string layoutPreviewBaseFolderPath, string webOutputMediaFolder)
        {
            _project = project;
            _layout = layout;
            _variant = variant;
            _layoutPreviewBaseFolderPath = layoutPreviewBaseFolderPath;
            _webOutputMediaFolder = webOutputMediaFolder;
            // The cast throws InvalidCastException if MainHost.Instance does not implement
            // IGlobalFolderEnvironment. Both editing folders are derived from the layout and the
            // global folder storage.
            _inlineEditingBaseFolderPath = layout.GetInlineEditingFolder(((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.InlineEditingFolder).FullName;
            _layoutEditingBaseFolderPath = layout.GetLayoutEditingFolder(((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.LayoutEditingFolder).FullName;
        }

        private sealed class LayoutPreviewWebServerModule : MyHttpModule
        {
            /// <summary>
            /// Holds the server whose private fields supply the folders and variant for every
            /// route.
            /// </summary>
            private readonly LayoutPreviewWebServer _owner;

            public LayoutPreviewWebServerModule(LayoutPreviewWebServer owner)
                : base(owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// Returns true when a branch here sent the response, and otherwise leaves the request
            /// to the base module. The order of the prefix tests matters: "/layout-editor/media"
            /// and "/layout-editor/assets" must come before the general "/layout-editor" test, or
            /// that test would catch them.
            /// </summary>
            public override bool Process(HttpServer.IHttpRequest request, HttpServer.IHttpResponse response, HttpServer.Sessions.IHttpSession session)
            {
                string absolutePath = request.Uri.AbsolutePath;

                // Fonts are excluded here, so "/layout-editor/media/fonts/a.woff" skips this
                // branch and the "/layout-editor/assets" test, and is served by the general
                // "/layout-editor" branch from the preview folder.
                if (absolutePath.StartsWith("/layout-editor/media") && !absolutePath.StartsWith("/layout-editor/media/fonts"))
                {
                    // Removes "/layout-editor/media" and cleans the end of the path before
                    // resolving it. For example, "/layout-editor/media/img/x.png" resolves to
                    // "img/x.png" under the media folder.
                    string resolvedPath = PreviewWebServer.ResolveUri(_owner._webOutputMediaFolder!, WebServer.CleanUriEnd(WebServer.RemoveUriStart(new[] { "/layout-editor/media" }, absolutePath)));

                    // Both on-demand checks get the resolved path and the request URI, and they
                    // run before the Apache test and the send.
                    PreviewPageOnDemandGenerator.CheckGeneratePage(resolvedPath, request.Uri, true);
                    PreviewBundleOrAssetOnDemandGenerator.CheckGenerateBundleOrCopyAsset(resolvedPath, request.Uri, true);
                    // Only this branch reroutes, and it uses the parent of the media folder as the
                    // base for the check. The rerouted path is the one that gets sent.
                    resolvedPath = PreviewWebServer.CheckRerouteInternalPreviewFilePathToContentFilePath(_owner._project!, new ZlpDirectoryInfo(_owner._webOutputMediaFolder!).Parent.FullName, resolvedPath);

                    // The resolved file decides whether Apache handles the response or the file is
                    // sent directly.
                    if (ApacheWebServerProcessController.WantUseFor(resolvedPath))
                    {
                        PreviewWebServer.CheckSendThroughApache(_owner.InstanceName, request, response, resolvedPath, fos, null);
                    }
                    else
                    {
                        PreviewWebServer.CheckSendFilePath(_owner.InstanceName, request, response, resolvedPath, true,fos);
                    }

                    // The response was sent inside this branch, so no later prefix is tested.
                    return true;

                    // This text filter is handed to both send paths. For "text/html" it removes
                    // unwanted HTML and then inserts the extra layout HTML, and for "text/css" it
                    // removes unwanted CSS. Other content types come back unchanged, as does every
                    // type when the path contains "zps-admin".
                    string fos(string text, string contentType)
                    {
                        if (request.Uri.AbsolutePath.Contains("zps-admin")) return text;
                        switch (contentType)
                        {
                            case "text/html":
                                text = PreviewHelper.RemoveUnwantedHtml(text);
                                text = LayoutPreviewHelper.InsertAdditionalHtml(text);
                                break;
                            case "text/css":
                                text = PreviewHelper.RemoveUnwantedCss(text);
                                break;
                        }

                        return text;
                    }
                }

                if (absolutePath.StartsWith("/layout-editor/assets"))
                {
                    // Only "/layout-editor" is removed, so "/layout-editor/assets/css/site.css"
                    // resolves to "assets/css/site.css" under the preview folder.
                    string resolvedPath = PreviewWebServer.ResolveUri(_owner._layoutPreviewBaseFolderPath!, WebServer.CleanUriEnd(WebServer.RemoveUriStart(new[] { "/layout-editor" }, absolutePath)));
                    string fileName = ZlpPathHelper.GetFileNameFromFilePath(resolvedPath);
                    // Only the file name is looked up in the variant's assets folder, so
                    // subfolders in the URL are ignored. In the example, a "site.css" directly in
                    // that folder replaces the resolved path.
                    ZlpFileInfo resultFile = _owner._variant!.AssetsFolderPath.CombineFile(fileName);
                    // If the variant has no such file, the preview-folder path stays in use.
                    if (resultFile.Exists)
                    {
                        resolvedPath = resultFile.FullName;
                    }

                    PreviewPageOnDemandGenerator.CheckGeneratePage(resolvedPath, request.Uri, true);
                    PreviewBundleOrAssetOnDemandGenerator.CheckGenerateBundleOrCopyAsset(resolvedPath, request.Uri, true);

                    if (ApacheWebServerProcessController.WantUseFor(resolvedPath))
                    {
                        PreviewWebServer.CheckSendThroughApache(_owner.InstanceName, request, response, resolvedPath, fos, null);
                    }
                    else
                    {
                        PreviewWebServer.CheckSendFilePath(_owner.InstanceName, request, response, resolvedPath, true, fos);
                    }

                    return true;

                    string? fos(string text, string contentType)
                    {
                        if (request.Uri.AbsolutePath.Contains("zps-admin")) return text;
                        switch (contentType)
                        {
                            case "text/html":
                                text = PreviewHelper.RemoveUnwantedHtml(text);
                                text = LayoutPreviewHelper.InsertAdditionalHtml(text);
                                break;
                            case "text/css":
                                text = PreviewHelper.RemoveUnwantedCss(text);
                                break;
                        }
                        return text;
                    }
                }

                if (absolutePath.StartsWith("/assets"))
                {
                    // Removing only "/" keeps "assets/..." in the path, so "/assets/x.js" resolves
                    // like "/layout-editor/assets/x.js", and the variant override applies the same
                    // way.
                    string resolvedPath = PreviewWebServer.ResolveUri(_owner._layoutPreviewBaseFolderPath!, WebServer.CleanUriEnd(WebServer.RemoveUriStart(new[] { "/" }, absolutePath)));
                    string fileName = ZlpPathHelper.GetFileNameFromFilePath(resolvedPath);
                    ZlpFileInfo resultFile = _owner._variant!.AssetsFolderPath.CombineFile(fileName);
                    if (resultFile.Exists)
                    {
                        resolvedPath = resultFile.FullName;
                    }

                    PreviewPageOnDemandGenerator.CheckGeneratePage(resolvedPath, request.Uri, true);
                    PreviewBundleOrAssetOnDemandGenerator.CheckGenerateBundleOrCopyAsset(resolvedPath, request.Uri, true);

                    if (ApacheWebServerProcessController.WantUseFor(resolvedPath))
                    {
                        PreviewWebServer.CheckSendThroughApache(_owner.InstanceName, request, response, resolvedPath, fos, null);
                    }
                    else
                    {
                        PreviewWebServer.CheckSendFilePath(_owner.InstanceName, request, response, resolvedPath, true, fos);
                    }
                    return true;

                    string? fos(string text, string contentType)
                    {
                        if (request.Uri.AbsolutePath.Contains("zps-admin")) return text;
                        switch (contentType)
                        {
                            case "text/html":
                                text = PreviewHelper.RemoveUnwantedHtml(text);
                                text = LayoutPreviewHelper.InsertAdditionalHtml(text);
                                break;
                            case "text/css":
                                text = PreviewHelper.RemoveUnwantedCss(text);
                                break;
                        }

                        return text;
                    }
                }

                // This catches every other "/layout-editor" path, including media fonts, and
                // resolves it under the preview folder with no variant override.
                if (absolutePath.StartsWith("/layout-editor"))
                {
                    string resolvedPath = PreviewWebServer.ResolveUri(_owner._layoutPreviewBaseFolderPath!, WebServer.CleanUriEnd(WebServer.RemoveUriStart(new[] { "/layout-editor" }, absolutePath)));

                    PreviewPageOnDemandGenerator.CheckGeneratePage(resolvedPath, request.Uri, true);
                    PreviewBundleOrAssetOnDemandGenerator.CheckGenerateBundleOrCopyAsset(resolvedPath, request.Uri, true);

                    if (ApacheWebServerProcessController.WantUseFor(resolvedPath))
                    {
                        PreviewWebServer.CheckSendThroughApache(_owner.InstanceName, request, response, resolvedPath, fos, null);
                    }
                    else
                    {
                        PreviewWebServer.CheckSendFilePath(_owner.InstanceName, request, response, resolvedPath, true, fos);
                    }

                    return true;

                    string? fos(string text, string contentType)
                    {
                        if (request.Uri.AbsolutePath.Contains("zps-admin")) return text;
                        switch (contentType)
                        {
                            case "text/html":
                                text = PreviewHelper.RemoveUnwantedHtml(text);
                                text = LayoutPreviewHelper.InsertAdditionalHtml(text);
                                break;
                            case "text/css":
                                text = PreviewHelper.RemoveUnwantedCss(text);
                                break;
                        }
                        return text;
                    }
                }

                // "/layout-editing" does not start with "/layout-editor", so it reaches this test.
                // Files come from the layout editing folder with no on-demand generation and no
                // Apache. Unlike the preview branches, it passes false to the send call.
                if (absolutePath.StartsWith("/layout-editing"))
                {
                    string resolvedPath = PreviewWebServer.ResolveUri(_owner._layoutEditingBaseFolderPath!, WebServer.CleanUriEnd(WebServer.RemoveUriStart(new[] { "/layout-editing" }, absolutePath)));
                    PreviewWebServer.CheckSendFilePath(_owner.InstanceName, request, response, resolvedPath, false, fos);
                    return true;
                    string? fos(string text, string contentType)
                    {
                        if (request.Uri.AbsolutePath.Contains("zps-admin")) return text;
                        switch (contentType)
                        {
                            case "text/html":
                                text = PreviewHelper.RemoveUnwantedHtml(text);
                                text = LayoutPreviewHelper.InsertAdditionalHtml(text);
                                break;
                            case "text/css":
                                text = PreviewHelper.RemoveUnwantedCss(text);
                                break;
                        }
                        return text;
                    }
                }

                // Inline-editing requests get an empty 200 reply and never touch the file system.
                if (absolutePath.StartsWith("/inline-editing"))
                {
                    SendText(response, string.Empty, HttpStatusCode.OK);
                    return true;
                }

                if (absolutePath.StartsWith("/get-file"))
                {
                    // The path is resolved without any stored base folder, which undoes the
                    // per-part encoding done by MakeGetFileUrl. As in "/layout-editing", false is
                    // passed to the send call.
                    string resolvedPath = PreviewWebServer.ResolveUriEx(WebServer.CleanUriEnd(WebServer.RemoveUriStart(new[] { "/get-file" }, absolutePath)));
                    PreviewWebServer.CheckSendFilePath(_owner.InstanceName, request, response, resolvedPath, false, fos);
                    return true;

                    string? fos(string text, string contentType)
                    {
                        if (request.Uri.AbsolutePath.Contains("zps-admin")) return text;
                        switch (contentType)
                        {
                            case "text/html":
                                text = PreviewHelper.RemoveUnwantedHtml(text);
                                text = LayoutPreviewHelper.InsertAdditionalHtml(text);
                                break;
                            case "text/css":
                                text = PreviewHelper.RemoveUnwantedCss(text);
                                break;
                        }
                        return text;
                    }
                }

                // Paths that match none of the prefixes, such as "/", go to the base module.
                return base.Process(request, response, session);
            }
        }
    }
}
