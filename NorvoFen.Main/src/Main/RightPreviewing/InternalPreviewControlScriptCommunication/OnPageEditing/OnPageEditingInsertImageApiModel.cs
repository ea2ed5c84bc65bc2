/*
 * Request payload for inserting an image, with the image data carried as a string.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingInsertImageApiModel
{
    public string Dummy { get; set; }
    public string ImageData { get; set; }
}
