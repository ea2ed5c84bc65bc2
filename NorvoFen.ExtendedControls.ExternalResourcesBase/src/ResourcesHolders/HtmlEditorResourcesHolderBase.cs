/*
 * Declares twenty-two abstract Image getters and nothing else, so a concrete subclass must
 * override each of them, and this type keeps no state of its own.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    /// <summary>
    /// Because every member is abstract, adding a property here stops each existing subclass from
    /// compiling until it implements it, and removing one turns the matching override into a
    /// compile error.
    /// </summary>
    public abstract class HtmlEditorResourcesHolderBase
    {
        /// <summary>
        /// Callers and subclasses bind to these exact names, underscores and casing included, so
        /// renaming a getter is a breaking change on both sides.
        /// </summary>
        public abstract Image boldToolStripMenuItem_Image { get; }
        public abstract Image checkSpellingToolStripMenuItem_Image { get; }
        public abstract Image editImage { get; }
        public abstract Image imagePropertiesToolStripMenuItem_Image { get; }
        public abstract Image indentToolStripMenuItem_Image { get; }
        public abstract Image insertHyperlinkToolStripMenuItem_Image { get; }
        public abstract Image insertNewImageToolStripMenuItem_Image { get; }
        public abstract Image insertNewTableToolStripMenuItem_Image { get; }
        public abstract Image italicToolStripMenuItem_Image { get; }
        public abstract Image justifyCenterToolStripMenuItem_Image { get; }
        public abstract Image justifyLeftToolStripMenuItem_Image { get; }
        public abstract Image justifyRightToolStripMenuItem_Image { get; }
        /// <summary>
        /// The two kitchensink getters are independent members, and nothing in this type ties one
        /// to the other or picks between them.
        /// </summary>
        public abstract Image kitchensink_off { get; }
        public abstract Image kitchensink_on { get; }
        public abstract Image orderedListToolStripMenuItem_Image { get; }
        public abstract Image outdentToolStripMenuItem_Image { get; }
        public abstract Image showHTMLSourceToolStripMenuItem_Image { get; }
        public abstract Image subscriptToolStripMenuItem_Image { get; }
        public abstract Image superscriptToolStripMenuItem_Image { get; }
        public abstract Image underlineToolStripMenuItem_Image { get; }
        public abstract Image undoToolStripMenuItem_Image { get; }
        public abstract Image unorderedListToolStripMenuItem_Image { get; }
    }
}
