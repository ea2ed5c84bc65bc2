namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    /// <summary>
    /// One insertable article group as listed for the preview, built by ToViewEntryModel2.
    /// </summary>
    internal sealed class OnPageEditingGetInsertableArticleGroupEntryModel
    {
        /// <summary>
        /// Simple internal name of article group.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Intelligent article group name.
        /// </summary>
        public string NameIntelligent { get; set; }

        /// <summary>
        /// UIName of article group.
        /// </summary>
        public string UiName { get; set; }

        /// <summary>
        /// Main category simple internal name of article group element.
        /// </summary>
        public string MainCategoryName { get; set; }

        /// <summary>
        /// Main category simple ui id of article group element.
        /// </summary>
        public string MainCategoryUiName { get; set; }

        /// <summary>
        /// Category simple internal name of article group element.
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// Category simple ui id of article group element.
        /// </summary>
        public string CategoryUiName { get; set; }

        /// <summary>
        /// Gets names of page areas in which this article may be inserted.
        /// </summary>
        public string[] AllowedAreas { get; set; }

        /// <summary>
        /// Bitmap preview.
        /// </summary>
        public string PreviewBase64 { get; set; }

        /// <summary>
        /// The order position.
        /// </summary>
        public int OrderPosition { get; set; }

        /// <summary>
        /// Filter and search keywords.
        /// </summary>
        public string FilterAndSearchKeywords { get; set; }
    }
}
