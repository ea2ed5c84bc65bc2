/*
 * Declares the abstract set of skin resource holders that a skin package must provide, one holder
 * per area of the application such as alerts, grids, wizards, widget selection and editors.
 * Callers reach every image through one of these holders; the holders expose images as byte arrays
 * or as Image objects. No state or construction logic lives here.
 */
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase
{
    /// <summary>
    /// A concrete skin derives from this class, and consumers read the holders only through these
    /// getters.
    /// </summary>
    public abstract class ExternalSkinResourcesBase
    {
        /// <summary>
        /// Each of the 28 getters is abstract with no default, so a concrete subclass compiles only
        /// once it overrides all of them, including the separate New, New2 and Runtime variants.
        /// </summary>
        public abstract LayoutSelectionNew2ResourcesHolderBase LayoutSelectionNew2ResourcesHolder { get; }
        public abstract GridResourcesHolderBase GridResourcesHolder { get; }
        public abstract HeaderArticleResourcesHolderBase HeaderArticleResourcesHolder { get; }
        public abstract ImageListResourcesHolderBase ImageListResourcesHolder { get; }
        public abstract NewWebsiteWizard2ResourcesHolderBase NewWebsiteWizard2ResourcesHolder { get; }
        public abstract NewWebsiteWizardResourcesHolderBase NewWebsiteWizardResourcesHolder { get; }
        /// <summary>
        /// Only the get accessor is declared, so holders are exposed read-only and a subclass
        /// decides whether to return a cached or a new instance.
        /// </summary>
        public abstract SkinningResourcesHolderBase SkinningResourcesHolder { get; }
        public abstract TabArticleResourcesHolderBase TabArticleResourcesHolder { get; }
        public abstract WidgetSelectionResourcesHolderBase WidgetSelectionResourcesHolder { get; }
        public abstract InternalControlsNewResourcesHolderBase InternalControlsNewResourcesHolder { get; }
        public abstract AlertWindowResourcesHolderBase AlertWindowResourcesHolder { get; }
        public abstract ArticlesCreationResourcesHolderBase ArticlesCreationResourcesHolder { get; }
        public abstract AssetResourcesHolderBase AssetResourcesHolder { get; }
        public abstract CoreAreaListResourcesHolderBase CoreAreaListResourcesHolder { get; }
        public abstract ExtraMenuLinkResourcesHolderBase ExtraMenuLinkResourcesHolder { get; }
        public abstract FontSelectionResourcesHolderBase FontSelectionResourcesHolder { get; }
        public abstract HtmlEditorResourcesHolderBase HtmlEditorResourcesHolder { get; }
        public abstract ImageListViewingResourcesHolderBase ImageListViewingResourcesHolder { get; }
        public abstract LayoutDesignerResourcesHolderBase LayoutDesignerResourcesHolder { get; }
        public abstract LogoImageDrawingResourcesHolderBase LogoImageDrawingResourcesHolder { get; }
        public abstract MainFormResourcesHolderBase MainFormResourcesHolder { get; }
        public abstract MainResourcesHolderBase MainResourcesHolder { get; }
        public abstract MainRuntimeResourcesHolderBase MainRuntimeResourcesHolder { get; }
        public abstract Padding4ResourcesHolderBase Padding4ResourcesHolder { get; }
        public abstract PageEditResourcesHolderBase PageEditResourcesHolder { get; }
        public abstract TreeImageResourcesHolderBase TreeImageResourcesHolder { get; }
        public abstract WebsiteGenerationResourcesHolderBase WebsiteGenerationResourcesHolder { get; }
        public abstract SnapshotResourcesHolderBase SnapshotResourcesHolder { get; }
    }
}
