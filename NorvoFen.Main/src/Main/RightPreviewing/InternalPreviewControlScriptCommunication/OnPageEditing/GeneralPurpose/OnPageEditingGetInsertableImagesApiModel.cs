namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingGetInsertableImages event args.
    /// </summary>
    internal sealed class OnPageEditingGetInsertableImagesApiModel
    {
    }
}
