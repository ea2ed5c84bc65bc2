/*
 * Request to read an article by ID, together with a mode string.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingReadArticleApiModel
{
    public int Id { get; set; }
    public string Mode { get; set; }
}
