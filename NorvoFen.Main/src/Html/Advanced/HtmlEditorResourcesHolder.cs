/*
 * Hands out the HTML editor's toolbar and menu images, loading each one through the generated
 * resource class on first access and keeping it in a static field for every later call. Each
 * property works on its own: it checks its own field, and when that field is null it reads the
 * matching HtmlEditorResources property and stores the result. Because the fields are static,
 * every caller in the process gets the same Image instance, so an image handed out here is shared
 * and does not belong to whoever asked for it.
 */
using System.Drawing;

namespace NorvoFen.Main.Html.Advanced
{
    /// <summary>
    /// Caches the editor's images so that each one is loaded from the resources only once.
    /// </summary>
    internal static class HtmlEditorResourcesHolder
    {
        /// <summary>
        /// Backing fields for the properties below, one per image. Each stays null until its
        /// property is first read and is never reset, so an image loaded under one
        /// HtmlEditorResources.Culture keeps being returned after that culture changes.
        /// </summary>
        private static Image _boldImage;
        private static Image _checkSpellingImage;
        private static Image _editImage;
        private static Image _imagePropertiesImage;
        private static Image _indentImage;
        private static Image _insertHyperlinkImage;
        private static Image _insertNewImageImage;
        private static Image _insertNewTableImage;
        private static Image _italicImage;
        private static Image _justifyCenterImage;
        private static Image _justifyLeftImage;
        private static Image _justifyRightImage;
        private static Image _kitchensinkOff;
        private static Image _kitchensinkOn;
        private static Image _orderedListImage;
        private static Image _outdentImage;
        private static Image _showHtmlSourceImage;
        private static Image _subscriptImage;
        private static Image _superscriptImage;
        private static Image _underlineImage;
        private static Image _undoImage;
        private static Image _unorderedListImage;

        /// <summary>
        /// The ?? operator returns the cached field when it is set; otherwise the assignment stores
        /// the freshly loaded bitmap and returns it in one step. If the resource lookup yields
        /// null, the field stays null and the next read asks the resource manager again.
        /// </summary>
        public static Image boldToolStripMenuItem_Image =>
            _boldImage ?? (_boldImage = HtmlEditorResources.boldToolStripMenuItem_Image);

        public static Image checkSpellingToolStripMenuItem_Image =>
            _checkSpellingImage ?? (_checkSpellingImage = HtmlEditorResources.checkSpellingToolStripMenuItem_Image);

        public static Image editImage =>
            _editImage ?? (_editImage = HtmlEditorResources.editImage);

        public static Image imagePropertiesToolStripMenuItem_Image =>
            _imagePropertiesImage ?? (_imagePropertiesImage = HtmlEditorResources.imagePropertiesToolStripMenuItem_Image);

        public static Image indentToolStripMenuItem_Image =>
            _indentImage ?? (_indentImage = HtmlEditorResources.indentToolStripMenuItem_Image);

        public static Image insertHyperlinkToolStripMenuItem_Image =>
            _insertHyperlinkImage ?? (_insertHyperlinkImage = HtmlEditorResources.insertHyperlinkToolStripMenuItem_Image);

        public static Image insertNewImageToolStripMenuItem_Image =>
            _insertNewImageImage ?? (_insertNewImageImage = HtmlEditorResources.insertNewImageToolStripMenuItem_Image);

        public static Image insertNewTableToolStripMenuItem_Image =>
            _insertNewTableImage ?? (_insertNewTableImage = HtmlEditorResources.insertNewTableToolStripMenuItem_Image);

        public static Image italicToolStripMenuItem_Image =>
            _italicImage ?? (_italicImage = HtmlEditorResources.italicToolStripMenuItem_Image);

        public static Image justifyCenterToolStripMenuItem_Image =>
            _justifyCenterImage ?? (_justifyCenterImage = HtmlEditorResources.justifyCenterToolStripMenuItem_Image);

        public static Image justifyLeftToolStripMenuItem_Image =>
            _justifyLeftImage ?? (_justifyLeftImage = HtmlEditorResources.justifyLeftToolStripMenuItem_Image);

        public static Image justifyRightToolStripMenuItem_Image =>
            _justifyRightImage ?? (_justifyRightImage = HtmlEditorResources.justifyRightToolStripMenuItem_Image);

        /// <summary>
        /// The on and off kitchensink images are cached in separate fields, so reading one does not
        /// load the other.
        /// </summary>
        public static Image kitchensink_off =>
            _kitchensinkOff ?? (_kitchensinkOff = HtmlEditorResources.kitchensink_off);

        public static Image kitchensink_on =>
            _kitchensinkOn ?? (_kitchensinkOn = HtmlEditorResources.kitchensink_on);

        public static Image orderedListToolStripMenuItem_Image =>
            _orderedListImage ?? (_orderedListImage = HtmlEditorResources.orderedListToolStripMenuItem_Image);

        public static Image outdentToolStripMenuItem_Image =>
            _outdentImage ?? (_outdentImage = HtmlEditorResources.outdentToolStripMenuItem_Image);

        public static Image showHTMLSourceToolStripMenuItem_Image =>
            _showHtmlSourceImage ?? (_showHtmlSourceImage = HtmlEditorResources.showHTMLSourceToolStripMenuItem_Image);

        public static Image subscriptToolStripMenuItem_Image =>
            _subscriptImage ?? (_subscriptImage = HtmlEditorResources.subscriptToolStripMenuItem_Image);

        public static Image superscriptToolStripMenuItem_Image =>
            _superscriptImage ?? (_superscriptImage = HtmlEditorResources.superscriptToolStripMenuItem_Image);

        public static Image underlineToolStripMenuItem_Image =>
            _underlineImage ?? (_underlineImage = HtmlEditorResources.underlineToolStripMenuItem_Image);

        public static Image undoToolStripMenuItem_Image =>
            _undoImage ?? (_undoImage = HtmlEditorResources.undoToolStripMenuItem_Image);

        /// <summary>
        /// Like every property here, this returns the shared cached instance, so disposing or
        /// changing it affects every other user of the same image.
        /// </summary>
        public static Image unorderedListToolStripMenuItem_Image =>
            _unorderedListImage ?? (_unorderedListImage = HtmlEditorResources.unorderedListToolStripMenuItem_Image);
    }
}
