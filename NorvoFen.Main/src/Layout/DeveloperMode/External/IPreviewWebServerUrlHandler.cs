namespace NorvoFen.Main.Layout.DeveloperMode.External
{
    /// <summary>
    /// Answers requests to the preview web server that it takes over (e.g. the developer mode's
    /// "/developer-mode/need-refresh"); the server asks each registered handler before it serves a file.
    /// </summary>
    internal interface IPreviewWebServerUrlHandler
    {
        /// <summary>True when the handler answered the request.</summary>
        bool CheckWantProcess(string urlAbsolute, HttpServer.IHttpRequest request, HttpServer.IHttpResponse response);
    }
}
