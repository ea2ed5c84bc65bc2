/*
 * Holds the preview browser control and a flag that CreateAndBind sets when it finishes
 * initializing.
 */
using NorvoFen.Main.Html.CefSharp;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowser
{
    sealed class PreviewBrowserInstanceInformation
    {
        public NorvoFenCefSharpWebBrowserControl Browser { get; set; }

        public bool IsBrowserInitialized { get; set; }
    }
}
