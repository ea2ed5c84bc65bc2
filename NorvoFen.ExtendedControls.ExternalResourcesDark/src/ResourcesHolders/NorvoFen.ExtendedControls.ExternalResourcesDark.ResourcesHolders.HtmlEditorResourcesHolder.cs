/*
 * Supplies the dark skin's 22 HTML editor toolbar and menu images, each read from the member of
 * the same name on HtmlEditorResources. Every getter checks its own private Image field and reads
 * the resource only when that field is null, then stores the result. As a result, every call after
 * the first successful one returns the identical object. That object is shared by every caller of
 * this holder, so disposing a returned Image or drawing into it affects all later users of the
 * same member.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class HtmlEditorResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.HtmlEditorResourcesHolderBase
    {
        /// <summary>
        /// First get: _i01 is null, so boldToolStripMenuItem_Image is read from HtmlEditorResources
        /// and stored. Second get: _i01 is returned without touching the resource class. If the
        /// read yields null, _i01 stays null and the next get reads again.
        /// </summary>
        private Image _i01; public override Image boldToolStripMenuItem_Image { get { return _i01 ?? (_i01 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.boldToolStripMenuItem_Image); } }
        private Image _i02; public override Image checkSpellingToolStripMenuItem_Image { get { return _i02 ?? (_i02 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.checkSpellingToolStripMenuItem_Image); } }
        private Image _i03; public override Image editImage { get { return _i03 ?? (_i03 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.editImage); } }
        private Image _i04; public override Image imagePropertiesToolStripMenuItem_Image { get { return _i04 ?? (_i04 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.imagePropertiesToolStripMenuItem_Image); } }
        private Image _i05; public override Image indentToolStripMenuItem_Image { get { return _i05 ?? (_i05 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.indentToolStripMenuItem_Image); } }
        private Image _i06; public override Image insertHyperlinkToolStripMenuItem_Image { get { return _i06 ?? (_i06 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.insertHyperlinkToolStripMenuItem_Image); } }
        private Image _i07; public override Image insertNewImageToolStripMenuItem_Image { get { return _i07 ?? (_i07 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.insertNewImageToolStripMenuItem_Image); } }
        /// <summary>
        /// The insert members (hyperlink, new image, new table) are independent, so reading one
        /// does not load the others; a menu that opens loads only the images it actually requests.
        /// </summary>
        private Image _i08; public override Image insertNewTableToolStripMenuItem_Image { get { return _i08 ?? (_i08 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.insertNewTableToolStripMenuItem_Image); } }
        private Image _i09; public override Image italicToolStripMenuItem_Image { get { return _i09 ?? (_i09 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.italicToolStripMenuItem_Image); } }
        private Image _i10; public override Image justifyCenterToolStripMenuItem_Image { get { return _i10 ?? (_i10 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.justifyCenterToolStripMenuItem_Image); } }
        private Image _i11; public override Image justifyLeftToolStripMenuItem_Image { get { return _i11 ?? (_i11 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.justifyLeftToolStripMenuItem_Image); } }
        private Image _i12; public override Image justifyRightToolStripMenuItem_Image { get { return _i12 ?? (_i12 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.justifyRightToolStripMenuItem_Image); } }
        /// <summary>
        /// kitchensink_off and kitchensink_on are separate resources in separate fields (_i13 and
        /// _i14), so a control switching between the two states receives two distinct cached
        /// images, neither derived from the other.
        /// </summary>
        private Image _i13; public override Image kitchensink_off { get { return _i13 ?? (_i13 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.kitchensink_off); } }
        private Image _i14; public override Image kitchensink_on { get { return _i14 ?? (_i14 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.kitchensink_on); } }
        private Image _i15; public override Image orderedListToolStripMenuItem_Image { get { return _i15 ?? (_i15 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.orderedListToolStripMenuItem_Image); } }
        private Image _i16; public override Image outdentToolStripMenuItem_Image { get { return _i16 ?? (_i16 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.outdentToolStripMenuItem_Image); } }
        private Image _i17; public override Image showHTMLSourceToolStripMenuItem_Image { get { return _i17 ?? (_i17 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.showHTMLSourceToolStripMenuItem_Image); } }
        private Image _i18; public override Image subscriptToolStripMenuItem_Image { get { return _i18 ?? (_i18 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.subscriptToolStripMenuItem_Image); } }
        private Image _i19; public override Image superscriptToolStripMenuItem_Image { get { return _i19 ?? (_i19 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.superscriptToolStripMenuItem_Image); } }
        private Image _i20; public override Image underlineToolStripMenuItem_Image { get { return _i20 ?? (_i20 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.underlineToolStripMenuItem_Image); } }
        private Image _i21; public override Image undoToolStripMenuItem_Image { get { return _i21 ?? (_i21 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.undoToolStripMenuItem_Image); } }
        /// <summary>
        /// Each field from _i01 to _i22 is private and assigned only by its own getter, so nothing
        /// outside this class can reset or replace a cached image.
        /// </summary>
        private Image _i22; public override Image unorderedListToolStripMenuItem_Image { get { return _i22 ?? (_i22 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.HtmlEditorResources.unorderedListToolStripMenuItem_Image); } }
    }
}
