/*
 * Request model naming the image to show by its object id string, ImageOid.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingShowImageInImageManagementFormApiModel
    {
        public string ImageOid { get; set; }
    }
}
