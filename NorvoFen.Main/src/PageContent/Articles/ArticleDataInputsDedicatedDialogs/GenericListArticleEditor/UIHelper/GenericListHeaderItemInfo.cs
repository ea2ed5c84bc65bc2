/*
 * Header item info for one entry of the generic list, adding a dictionary of that entry's local
 * values to the base header data.
 */
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper {
    public sealed class GenericListHeaderItemInfo : BaseHeaderItemInfo {
        #region Dynamic Data

        public StringObjectDictionary LocalValues { get; set; }
        #endregion
    }
}
