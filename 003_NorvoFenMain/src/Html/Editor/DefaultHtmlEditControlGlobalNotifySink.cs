using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.RuntimeGui.Controls.Forms.Html_Editor.NotifySink;

namespace NorvoFen.Main.Html.Editor {
    internal class DefaultHtmlEditControlGlobalNotifySink : IHtmlEditControlNotifySink {
        void IHtmlEditControlNotifySink.OnPersistTemporaryFile(HtmlEditControlNotifySinkPersistTemporaryFileArgs args) {
            ImageAssetPersister.Persist(args);
        }
    }
}
