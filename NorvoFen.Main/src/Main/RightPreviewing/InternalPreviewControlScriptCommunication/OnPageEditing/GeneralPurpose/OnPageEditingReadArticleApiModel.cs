/*
 * Request model for reading an article, identified by its numeric Id and qualified by a Mode
 * string.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingReadArticleApiModel
    {
        public int Id { get; set; }
        public string Mode { get; set; }
    }
}
