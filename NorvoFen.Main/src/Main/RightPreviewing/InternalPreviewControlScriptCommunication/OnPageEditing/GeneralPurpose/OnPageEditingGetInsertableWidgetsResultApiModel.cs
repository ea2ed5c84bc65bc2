/*
 * Shapes the list of insertable widgets as a result that wraps an array of entries. Each entry
 * gives a widget's names and UI names, its main category and category, the areas it is allowed in,
 * an icon as Base64 text, a sort position and search keywords. An entry can also carry an article
 * style and an article group, each with a name and a FastInserts flag.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingGetInsertableWidgetsResultApiModel
    {
        public OnPageEditingGetInsertableWidgetEntryModel[] Widgets { get; set; }
    }

    internal sealed class OnPageEditingGetInsertableWidgetEntryModel
    {
        public string Name { get; set; }
        public string NameIntelligent { get; set; }
        public string UiName { get; set; }
        public string MainCategoryName { get; set; }
        public string MainCategoryUiName { get; set; }
        public string CategoryName { get; set; }
        public string CategoryUiName { get; set; }
        public string[] AllowedAreas { get; set; }
        public string IconBase64 { get; set; }
        public int OrderPosition { get; set; }
        public string FilterAndSearchKeywords { get; set; }
        /// <summary>
        /// The article style and article group models have identical fields but remain separate
        /// types, so either one can change without affecting the other.
        /// </summary>
        public OnPageEditingGetInsertableWidgetEntryArticleStyleModel ArticleStyle { get; set; }
        public OnPageEditingGetInsertableWidgetEntryArticleGroupModel ArticleGroup { get; set; }
    }

    internal sealed class OnPageEditingGetInsertableWidgetEntryArticleStyleModel
    {
        public string Name { get; set; }
        public bool FastInserts { get; set; }
    }

    internal sealed class OnPageEditingGetInsertableWidgetEntryArticleGroupModel
    {
        public string Name { get; set; }
        public bool FastInserts { get; set; }
    }
}
