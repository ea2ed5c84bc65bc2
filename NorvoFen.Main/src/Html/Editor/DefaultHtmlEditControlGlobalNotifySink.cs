/*
 * Default HTML editor notification sink: a temporary file that is to be kept is handed on to
 * ImageAssetPersister.Persist.
 */
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Html.Helper;

namespace NorvoFen.Main.Html.Editor {
    internal class DefaultHtmlEditControlGlobalNotifySink : IHtmlEditControlNotifySink {
        void IHtmlEditControlNotifySink.OnPersistTemporaryFile(HtmlEditControlNotifySinkPersistTemporaryFileArgs args) {
            ImageAssetPersister.Persist(args);
        }
    }
}
