/*
 * Request that names, by object ID, the image to show in the image management form.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingShowImageInImageManagementFormApiModel
{
    public string ImageOid { get; set; }
}
