/*
 * Result of showing an image in the image management form. ToViewModel4 fills it by copying the
 * insert-image result but does not set DidChange, so that flag stays false unless set elsewhere.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

internal sealed class OnPageEditingShowImageInImageManagementFormResultApiModel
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
