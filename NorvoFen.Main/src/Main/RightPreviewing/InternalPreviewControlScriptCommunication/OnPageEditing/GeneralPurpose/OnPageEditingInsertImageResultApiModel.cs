/*
 * Describes the image asset produced by an insert, using the same fields as the other image
 * models: numeric id, three object id forms, temporary URL, and title and alt text with permanent
 * variants.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingInsertImageResultApiModel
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
