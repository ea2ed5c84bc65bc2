namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// API-Model for OnPageEditingGetInsertableArticleGroups event args.
    /// </summary>
    internal sealed class OnPageEditingGetInsertableArticleGroupsApiModel
    {
    }
}
