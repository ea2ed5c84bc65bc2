using NorvoFen.Main.Html.Helper;

namespace NorvoFen.Main.Html.Editor {
    /// <summary>
    /// Told by the HTML editor when a temporary file (e.g. a pasted image) is to be kept.
    /// </summary>
    internal interface IHtmlEditControlNotifySink {
        void OnPersistTemporaryFile(HtmlEditControlNotifySinkPersistTemporaryFileArgs args);
    }
}
