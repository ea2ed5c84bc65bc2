/*
 * Describes an image asset: its numeric id, the object id in plain, full and path form, a
 * temporary URL, and title and alt text alongside their permanent variants.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingImageForImageOidApiModel
    {
        public int ImageAssetId { get; set; }
        public string ImageAssetObjectId { get; set; }
        public string ImageAssetObjectIdFull { get; set; }
        public string ImageAssetObjectIdPath { get; set; }
        public string TemporaryImageUrl { get; set; }
        public string ImageTitle { get; set; }
        public string ImageTitlePermanent { get; set; }
        public string ImageAlt { get; set; }
        public string ImageAltPermanent { get; set; }
    }
}
