/*
 * Result payload that lists the insertable images as an array of the entry type produced by
 * ToViewModel5.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingGetInsertableImagesResult event args.
    /// </summary>
    internal sealed class OnPageEditingGetInsertableImagesResultApiModel
    {
        public OnPageEditingGetInsertableImageEntryModel[] Images { get; set; }
    }
}
