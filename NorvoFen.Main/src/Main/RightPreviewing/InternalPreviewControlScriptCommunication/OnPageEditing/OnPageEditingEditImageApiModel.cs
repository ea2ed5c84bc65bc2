/*
 * Request that names the image to edit by its object ID string.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingEditImageApiModel
{
    public string ImageOid { get; set; }
}
