/*
 * Serves the layout designer's preview over HTTP by mapping request paths under /layout-editor to
 * files in three folders; all other paths fall through to the base server.
 * SetLayoutPreviewBaseFolderPath must be called before requests arrive, since the module reads
 * those folders from the owner at request time. Each file sent gets a callback that strips
 * unwanted markup and inserts preview markup.
 */
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.WebServer;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using System;

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
    // IMPORTANT: 
    //
    // Synchronisieren mit 
    //
    // - PreviewWebServerCore
    // - UIMain_Preview_WebServer
    public sealed class LayoutPreviewWebServer : WebServer
    {
        #region Consts + vars

        /// <summary>
        /// Folder for /layout-editor requests that match neither media prefix.
        /// </summary>
        private string _layoutPreviewBaseFolderPath;
        /// <summary>
        /// Supplies the preview output root used for /layout-editor/_media requests.
        /// </summary>
        private Layout _layout;
        /// <summary>
        /// Folder that /layout-editor/media requests resolve against.
        /// </summary>
        private string _webOutputMediaFolder;

        #endregion

        #region Public methods

        public void SetLayoutPreviewBaseFolderPath(
            Layout layout,
            string layoutPreviewBaseFolderPath,
            string webOutputMediaFolder)
        {
            _layout = layout;
            _layoutPreviewBaseFolderPath = layoutPreviewBaseFolderPath;
            _webOutputMediaFolder = webOutputMediaFolder;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The layout-editor/ suffix matches the prefix the module checks, so URLs built from this
        /// property reach the branches below.
        /// </summary>
        public string LayoutPreviewBaseUrl
        {
            get { return string.Format("{0}layout-editor/", CoreBaseUrl); }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Makes the server use the derived module, which keeps the owner to read its folder
        /// fields.
        /// </summary>
        protected override HttpModule CreateModule()
        {
            return new MyDerivedModule(this);
        }

        #endregion

        class MyDerivedModule : WebServer.MyModule
        {
            #region Consts + vars

            private readonly LayoutPreviewWebServer _owner;

            #endregion

            #region Construction & Finalization

            public MyDerivedModule(LayoutPreviewWebServer owner) : base(owner)
            {
                _owner = owner;
            }

            #endregion

            public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
            {
                var urlPath = request.Uri.AbsolutePath;

                // Applied in this order: unwanted markup is removed, then general preview markup
                // is added, then layout-specific markup is added.
                var nv = new PreviewWebServer.NeedModifyHtmlBeforeSending(text =>
                    {
                        text = PreviewHelper.RemoveUnwantedHtml(text);
                        text = PreviewHelper.InsertAdditionalHtml(text);
                        text = LayoutPreviewHelper.InsertAdditionalHtml(text);

                        return text;
                    });

                // Order matters because both media prefixes also start with /layout-editor, so the
                // general branch must come last; e.g. /layout-editor/media/a.png becomes /a.png
                // under the media folder.
                if (urlPath.StartsWith("/layout-editor/media"))
                {
                    var urlPath2 = RemoveUriStart(new[] { "/layout-editor/media" }, urlPath);
                    urlPath2 = CleanUriEnd(urlPath2);
                    var resolvedFilePath = PreviewWebServer.ResolveUri(_owner._webOutputMediaFolder, urlPath2);

                    PreviewWebServer.CheckSendFilePath(request, response, resolvedFilePath, true, nv);
                    return true;
                }
                else if (urlPath.StartsWith("/layout-editor/_media"))
                {
                    // Only /layout-editor is stripped, so the _media segment stays; e.g.
                    // /layout-editor/_media/x.css resolves as /_media/x.css under the layout's
                    // preview output root.
                    var urlPath2 = RemoveUriStart(new[] { "/layout-editor" }, urlPath);
                    urlPath2 = CleanUriEnd(urlPath2);
                    var resolvedFilePath = PreviewWebServer.ResolveUri(_owner._layout.PreviewOutputRootFolderPath.FullName, urlPath2);

                    PreviewWebServer.CheckSendFilePath(request, response, resolvedFilePath, true, nv);
                    return true;
                }
                else if (urlPath.StartsWith("/layout-editor"))
                {
                    var urlPath2 = RemoveUriStart(new[] { "/layout-editor" }, urlPath);
                    urlPath2 = CleanUriEnd(urlPath2);
                    var resolvedFilePath = PreviewWebServer.ResolveUri(_owner._layoutPreviewBaseFolderPath, urlPath2);

                    PreviewWebServer.CheckSendFilePath(request, response, resolvedFilePath, true, nv);
                    return true;
                }

                // Paths outside /layout-editor are left to the base module.
                return base.Process(request, response, session);
            }
        }
    }
}
