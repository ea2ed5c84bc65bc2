/*
 * The advanced page of the style editor, with on/off options and free-text defaults for the
 * style's articles. FillItemToControls copies the working copy's values into the inputs, and
 * FillControlsToItem writes them back, each after the base class call. Each check box is tied to
 * one Style property, read and written unchanged. Each check box is added through AddCheck, so
 * toggling it asks for a UI update.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
    /// <summary>The advanced page: the headline, feed, search and inheritance options and the defaults of new articles.</summary>
    public class ArticleStyleEditAdvancedContentControl : ArticleStyleEditContentControlBase
    {
        private readonly MyCheckEdit _hideHeadlineCheckEdit;
        private readonly MyCheckEdit _hideMainLabelCheckEdit;
        private readonly MyCheckEdit _nameRequiredCheckEdit;
        private readonly MyCheckEdit _includeInRssFeedByDefaultCheckBox;
        private readonly MyCheckEdit _canEntailCheckBox;
        private readonly MyCheckEdit _isInlineEditingStyleCheckEdit;
        private readonly MyCheckEdit _includeInSiteSearchIndexCheckEdit;
        private readonly MyCheckEdit _showCssInputFieldsCheckEdit;
        /// <summary>
        /// Holds the style's RawDefaults as plain text.
        /// </summary>
        private readonly MyMemoEdit _defaultsMemoEdit;

        public ArticleStyleEditAdvancedContentControl()
        {
            // Checked means the headline is shown; the value goes to and from ShowHeadlineControl
            // unchanged.
            _hideHeadlineCheckEdit = AddCheck("Überschrift anzeigen");
            _hideMainLabelCheckEdit = AddCheck("Beschriftung der Überschrift anzeigen");
            _nameRequiredCheckEdit = AddCheck("Überschrift ist Pflicht");
            _includeInRssFeedByDefaultCheckBox = AddCheck("Standardmäßig im RSS-Feed");
            _canEntailCheckBox = AddCheck("Kann an Unterseiten vererbt werden");
            _isInlineEditingStyleCheckEdit = AddCheck("Widget für die Bearbeitung direkt in der Seite");
            _includeInSiteSearchIndexCheckEdit = AddCheck("In die Suche der Website aufnehmen");
            _showCssInputFieldsCheckEdit = AddCheck("CSS-Eingabefelder anzeigen");
            _defaultsMemoEdit = AddRow("Standardwerte:", new MyMemoEdit());
            // The table's rows size to their controls, so this height is what the memo gets.
            _defaultsMemoEdit.Height = 120;
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            _hideHeadlineCheckEdit.Checked = Style.ShowHeadlineControl;
            _hideMainLabelCheckEdit.Checked = Style.ShowHeadlineLabel;
            _nameRequiredCheckEdit.Checked = Style.HeadlineRequired;
            _includeInRssFeedByDefaultCheckBox.Checked = Style.IncludeArticleInRssFeed;
            _canEntailCheckBox.Checked = Style.CanEntail;
            _isInlineEditingStyleCheckEdit.Checked = Style.IsExplicitInlineEditingStyle;
            _includeInSiteSearchIndexCheckEdit.Checked = Style.IncludeInSearchIndex;
            _showCssInputFieldsCheckEdit.Checked = Style.ShowCssInputFields;
            _defaultsMemoEdit.Text = Style.RawDefaults;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            Style.ShowHeadlineControl = _hideHeadlineCheckEdit.Checked;
            Style.ShowHeadlineLabel = _hideMainLabelCheckEdit.Checked;
            Style.HeadlineRequired = _nameRequiredCheckEdit.Checked;
            Style.IncludeArticleInRssFeed = _includeInRssFeedByDefaultCheckBox.Checked;
            Style.CanEntail = _canEntailCheckBox.Checked;
            Style.IsExplicitInlineEditingStyle = _isInlineEditingStyleCheckEdit.Checked;
            Style.IncludeInSearchIndex = _includeInSiteSearchIndexCheckEdit.Checked;
            Style.ShowCssInputFields = _showCssInputFieldsCheckEdit.Checked;
            // Trimmed before storing, so a text of only whitespace is stored as empty.
            Style.RawDefaults = _defaultsMemoEdit.Text.Trim();
        }

        /// <summary>Called after the form was loaded and laid out: shows the page from its top.</summary>
        public void NotifyPostLoad()
        {
            // Scrolls back to the top. AutoScrollPosition is set with positive coordinates even
            // though it reads back negative.
            AutoScrollPosition = new System.Drawing.Point(0, 0);
        }
    }
}
