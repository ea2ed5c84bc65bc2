namespace NorvoFen.Main.UI.Main.PageSection {
    /// <summary>
    /// defines some information about the article which could/should be selected
    /// </summary>
    public class PageSelectInformation {
        /// <summary>
        /// the page ID to select
        /// </summary>
        public int PageID { get; set; }

        /// <summary>
        /// if != null: the article shall be scrolled to
        /// </summary>
        public string AnchorName { get; set; }

        /// <summary>
        /// the locusEffect shall be displayed at the location of the article's anchor
        /// </summary>
        public bool ShowLocusEffect { get; set; }

        /// <summary>
        /// the source from which we call this
        /// </summary>
        public PageSelectSource Source { get; set; }
    }
}
