/*
 * Holds the result of an image edit: DidChange says whether anything changed, and the other
 * properties describe the image asset by numeric id, object id in three forms, temporary URL, and
 * title and alt text, each with a permanent variant.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingEditImageResultApiModel
    {
        public bool DidChange { get; set; }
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
