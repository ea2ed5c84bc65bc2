namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingPickColor event args.
    /// </summary>
    internal sealed class OnPageEditingPickColorApiModel
    {
    }
}
