/*
 * Serves the HTML editor's toolbar and menu images, twenty-two Image properties in all, each read
 * from HtmlEditorResources on first get and cached in a matching field from _i01 to _i22. Every
 * property works the same way: the null-coalescing assignment stores the first non-null result and
 * returns it on later calls, so the resource class is consulted once per property per holder
 * instance. A holder therefore hands out twenty-two shared Images, and a caller that disposes one
 * leaves a disposed object in the cache.
 */
using Image = System.Drawing.Image;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class HtmlEditorResourcesHolder : ExternalResourcesBase.ResourcesHolders.HtmlEditorResourcesHolderBase
    {
        #region Properties

        /// <summary>
        /// Each one-line property pairs with the field of the same position; adding an image means
        /// adding a property and a new _iNN field used only by that property, since two properties
        /// sharing a field would return the same image.
        /// </summary>
        public override Image boldToolStripMenuItem_Image { get { return _i01 ?? (_i01 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.boldToolStripMenuItem_Image); } }
        /// <summary>
        /// No lock surrounds the check and the store, so two threads making the first get together
        /// may each read the resource, and the later store is what following gets return.
        /// </summary>
        public override Image checkSpellingToolStripMenuItem_Image { get { return _i02 ?? (_i02 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.checkSpellingToolStripMenuItem_Image); } }
        public override Image editImage { get { return _i03 ?? (_i03 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.editImage); } }
        public override Image imagePropertiesToolStripMenuItem_Image { get { return _i04 ?? (_i04 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.imagePropertiesToolStripMenuItem_Image); } }
        public override Image indentToolStripMenuItem_Image { get { return _i05 ?? (_i05 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.indentToolStripMenuItem_Image); } }
        public override Image insertHyperlinkToolStripMenuItem_Image { get { return _i06 ?? (_i06 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.insertHyperlinkToolStripMenuItem_Image); } }
        public override Image insertNewImageToolStripMenuItem_Image { get { return _i07 ?? (_i07 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.insertNewImageToolStripMenuItem_Image); } }
        public override Image insertNewTableToolStripMenuItem_Image { get { return _i08 ?? (_i08 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.insertNewTableToolStripMenuItem_Image); } }
        public override Image italicToolStripMenuItem_Image { get { return _i09 ?? (_i09 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.italicToolStripMenuItem_Image); } }
        public override Image justifyCenterToolStripMenuItem_Image { get { return _i10 ?? (_i10 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.justifyCenterToolStripMenuItem_Image); } }
        public override Image justifyLeftToolStripMenuItem_Image { get { return _i11 ?? (_i11 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.justifyLeftToolStripMenuItem_Image); } }
        public override Image justifyRightToolStripMenuItem_Image { get { return _i12 ?? (_i12 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.justifyRightToolStripMenuItem_Image); } }
        /// <summary>
        /// kitchensink_off and kitchensink_on are separate cached images with separate fields, so
        /// switching between them returns two stable instances rather than reloading either.
        /// </summary>
        public override Image kitchensink_off { get { return _i13 ?? (_i13 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.kitchensink_off); } }
        public override Image kitchensink_on { get { return _i14 ?? (_i14 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.kitchensink_on); } }
        public override Image orderedListToolStripMenuItem_Image { get { return _i15 ?? (_i15 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.orderedListToolStripMenuItem_Image); } }
        public override Image outdentToolStripMenuItem_Image { get { return _i16 ?? (_i16 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.outdentToolStripMenuItem_Image); } }
        public override Image showHTMLSourceToolStripMenuItem_Image { get { return _i17 ?? (_i17 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.showHTMLSourceToolStripMenuItem_Image); } }
        public override Image subscriptToolStripMenuItem_Image { get { return _i18 ?? (_i18 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.subscriptToolStripMenuItem_Image); } }
        public override Image superscriptToolStripMenuItem_Image { get { return _i19 ?? (_i19 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.superscriptToolStripMenuItem_Image); } }
        public override Image underlineToolStripMenuItem_Image { get { return _i20 ?? (_i20 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.underlineToolStripMenuItem_Image); } }
        public override Image undoToolStripMenuItem_Image { get { return _i21 ?? (_i21 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.undoToolStripMenuItem_Image); } }
        /// <summary>
        /// Property names keep the HtmlEditorResources entry names exactly, including lower-case
        /// first letters and the _Image suffix, so each override lines up one to one with its
        /// resource entry.
        /// </summary>
        public override Image unorderedListToolStripMenuItem_Image { get { return _i22 ?? (_i22 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.HtmlEditorResources.unorderedListToolStripMenuItem_Image); } }

        #endregion Properties

        #region Fields

        /// <summary>
        /// The fields start null and are set only by their properties; nothing here clears them, so
        /// once loaded an image lives as long as this holder.
        /// </summary>
        private Image _i01;
        private Image _i02;
        private Image _i03;
        private Image _i04;
        private Image _i05;
        private Image _i06;
        private Image _i07;
        private Image _i08;
        private Image _i09;
        private Image _i10;
        private Image _i11;
        private Image _i12;
        private Image _i13;
        private Image _i14;
        private Image _i15;
        private Image _i16;
        private Image _i17;
        private Image _i18;
        private Image _i19;
        private Image _i20;
        private Image _i21;
        /// <summary>
        /// If HtmlEditorResources returns null for an entry, its field stays null and every get
        /// repeats the lookup.
        /// </summary>
        private Image _i22;

        #endregion Fields
    }
}
