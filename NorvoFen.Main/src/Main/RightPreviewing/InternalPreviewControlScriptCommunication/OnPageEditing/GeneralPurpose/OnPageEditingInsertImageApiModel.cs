/*
 * Request model for inserting an image, carrying the image data as a string together with a Dummy
 * field.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingInsertImageApiModel
    {
        public string Dummy { get; set; }
        public string ImageData { get; set; }
    }
}
