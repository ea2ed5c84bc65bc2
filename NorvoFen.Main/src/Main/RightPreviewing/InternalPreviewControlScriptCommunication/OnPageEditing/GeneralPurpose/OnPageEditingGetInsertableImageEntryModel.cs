/*
 * Entry for one insertable image. It holds the asset category's id and name, the nine image fields
 * that ToViewModel5 copies from the shared image conversion, and the file names of the content and
 * working copies cleaned of metadata.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingGetInsertableImageEntryModel
    {
        public int CategoryId { get; set; }

        public string CategoryName { get; set; }

        public int ImageAssetId { get; set; }

        public string ImageAssetObjectId { get; set; }

        public string ImageAssetObjectIdFull { get; set; }

        public string ImageAssetObjectIdPath { get; set; }

        public string TemporaryImageUrl { get; set; }

        public string ImageTitle { get; set; }

        public string ImageTitlePermanent { get; set; }

        public string ImageAlt { get; set; }

        public string ImageAltPermanent { get; set; }

        public string ContentCopyImageFileName { get; set; }

        public string WorkingCopyImageFileName { get; set; }
    }
}
