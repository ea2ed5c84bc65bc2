namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    using System.Collections.Generic;

    /// <summary>
    /// API-Model for OnPageEditingGetInsertableArticleGroupsResult event args.
    /// </summary>
    internal sealed class OnPageEditingGetInsertableArticleGroupsResultApiModel
    {
        /// <summary>
        /// List of article groups that are insertable.
        /// </summary>
        public OnPageEditingGetInsertableArticleGroupEntryModel[] ArticleGroups { get; set; }
    }
}
