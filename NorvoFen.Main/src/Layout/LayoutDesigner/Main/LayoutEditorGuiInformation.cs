using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormPreviewBrowser;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main
{
    /// <summary>
    /// Holds the screen parts of one layout designer form, so controllers can reach them without
    /// referring to one another.
    /// </summary>
    sealed class LayoutEditorGuiInformation
    {
        /// <summary>
        /// Layout designer for specific layout
        /// </summary>
        public LayoutDesignerMainForm OwningForm { get; set; }

        /// <summary>
        /// Set by the owner; this class only stores it.
        /// </summary>
        public LayoutConfigurationInformation ConfigurationInformation { get; set; }

        /// <summary>
        /// Vertical splitter between Editor and Browser
        /// </summary>
        public MySimpleSplitContainerControl PreviewSplitContainer { get; set; }


        /// <summary>
        /// Typed FullTextEditor -- not the Tabcontrol itself
        /// </summary>
        public FullEditor FullEditorTyped { get; set; }

        /// <summary>
        /// Editor
        /// </summary>
        public ILayoutEditor FullEditor { get; set; }

        /// <summary>
        /// Panel with LayoutselectControl and Right-Click
        /// </summary>
        public Control TopPanel { get; set; }

        /// <summary>
        /// Panel with Variants and Expand-Collapse
        /// </summary>
        public LayoutDesignerHeaderExpandCollapseWithVariantsPanel VariantsAndExpandCollapsePanel { get; set; }


        /// <summary>
        /// Topview of all layouts
        /// </summary>
        public CombinedLargeLayoutSelectionControl LayoutSelectControl { get; set; }

        /// <summary>
        /// Upper row of buttons holding the layout variants above the expand-collapse-hyperlink
        /// </summary>
        public LayoutDesignerVariantHorizontalSelectionControl VariantSelectControl { get; set; }

        /// <summary>
        /// Rightclick Menu of the variants
        /// </summary>
        public MyPopupMenu VariantsRightClickPopupMenu { get; set; }


        /// <summary>
        /// Switch expanded of source code / Preview
        /// </summary>
        public LayoutExpandCollapseHyperLink ExpandCollapseHyperLink { get; set; }

        /// <summary>
        /// Switch show/nosee of old/alternate/backup layout elements around the related working copy
        /// </summary>
        public LayoutShowHideOldLayoutsHyperLink ShowHideOldLayoutsHyperLink { get; set; }

        /// <summary>
        /// Image of Large Progress bar shared between all layout designers
        /// </summary>
        public Control ProgressControl { get; set; }


        /// <summary>
        /// Bottom of the right part of the form
        /// </summary>
        public PreviewBrowserInstanceInformation BrowserInfo { get; set; }

    }
}
