/*
 * Supplies the dark skin's set of resource holders: one sealed subclass of
 * ExternalSkinResourcesBase overrides 28 properties, each typed as a ...HolderBase from
 * ExternalResourcesBase but returning a concrete holder from this assembly's ResourcesHolders
 * namespace. Each property builds its holder on the first get, keeps it in its own private field,
 * and returns that same instance on every later get. The fields are instance fields, so two skin
 * objects each build their own holders. No field is read by more than one property, so the
 * properties can be read in any order and reading one never builds another.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark
{
    /// <summary>
    /// Sealed, so these 28 overrides are the final word on what the dark skin returns; changing an
    /// area means editing its getter here or the holder class it constructs. The class declares no
    /// constructor, so a new skin object starts with every backing field null and nothing built.
    /// </summary>
    public sealed class ExternalSkinResourcesDark : NorvoFen.ExtendedControls.ExternalResourcesBase.ExternalSkinResourcesBase
    {
        /// <summary>
        /// _m1 through _m28 each back exactly one property below, in the same order as the
        /// properties are declared. A null field means its property has not been read yet, or its
        /// holder's constructor threw. Each field is private and assigned only inside its own
        /// getter, so once it is set it never changes for the life of this skin object.
        /// </summary>
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.LayoutSelectionNew2ResourcesHolderBase _m1;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.GridResourcesHolderBase _m2;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.HeaderArticleResourcesHolderBase _m3;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ImageListResourcesHolderBase _m4;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.NewWebsiteWizard2ResourcesHolderBase _m5;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.NewWebsiteWizardResourcesHolderBase _m6;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.SkinningResourcesHolderBase _m7;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.TabArticleResourcesHolderBase _m8;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.WidgetSelectionResourcesHolderBase _m9;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.InternalControlsNewResourcesHolderBase _m10;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.AlertWindowResourcesHolderBase _m11;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ArticlesCreationResourcesHolderBase _m12;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.AssetResourcesHolderBase _m13;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.CoreAreaListResourcesHolderBase _m14;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ExtraMenuLinkResourcesHolderBase _m15;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.FontSelectionResourcesHolderBase _m16;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.HtmlEditorResourcesHolderBase _m17;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ImageListViewingResourcesHolderBase _m18;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.LayoutDesignerResourcesHolderBase _m19;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.LogoImageDrawingResourcesHolderBase _m20;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.MainFormResourcesHolderBase _m21;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.MainResourcesHolderBase _m22;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.MainRuntimeResourcesHolderBase _m23;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.Padding4ResourcesHolderBase _m24;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.PageEditResourcesHolderBase _m25;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.TreeImageResourcesHolderBase _m26;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.WebsiteGenerationResourcesHolderBase _m27;
        private NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.SnapshotResourcesHolderBase _m28;
        /// <summary>
        /// The declared type is the base holder, so callers see only the
        /// LayoutSelectionNew2ResourcesHolderBase contract; the dark concrete class is chosen only
        /// inside the getter.
        /// </summary>
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.LayoutSelectionNew2ResourcesHolderBase LayoutSelectionNew2ResourcesHolder
        {
            get
            {
                // First read: _m1 is null, so the right side of ?? runs, constructs a
                // LayoutSelectionNew2ResourcesHolder, assigns it to _m1 and returns the assigned
                // value. Second read: _m1 is non-null and comes back directly with no
                // construction. If the constructor throws, the assignment never happens, _m1 stays
                // null and the next read tries again.
                return _m1 ?? (_m1 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.LayoutSelectionNew2ResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.GridResourcesHolderBase GridResourcesHolder
        {
            get
            {
                // Same lazy pattern as above: one GridResourcesHolder per skin object, created
                // only when a caller first asks for the grid resources.
                return _m2 ?? (_m2 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.GridResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.HeaderArticleResourcesHolderBase HeaderArticleResourcesHolder
        {
            get
            {
                return _m3 ?? (_m3 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.HeaderArticleResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ImageListResourcesHolderBase ImageListResourcesHolder
        {
            get
            {
                return _m4 ?? (_m4 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.ImageListResourcesHolder());
            }
        }
        /// <summary>
        /// NewWebsiteWizard2ResourcesHolder here and NewWebsiteWizardResourcesHolder below are
        /// distinct types kept in distinct fields (_m5 and _m6); reading one never builds or
        /// returns the other.
        /// </summary>
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.NewWebsiteWizard2ResourcesHolderBase NewWebsiteWizard2ResourcesHolder
        {
            get
            {
                return _m5 ?? (_m5 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.NewWebsiteWizard2ResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.NewWebsiteWizardResourcesHolderBase NewWebsiteWizardResourcesHolder
        {
            get
            {
                return _m6 ?? (_m6 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.NewWebsiteWizardResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.SkinningResourcesHolderBase SkinningResourcesHolder
        {
            get
            {
                return _m7 ?? (_m7 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.SkinningResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.TabArticleResourcesHolderBase TabArticleResourcesHolder
        {
            get
            {
                return _m8 ?? (_m8 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.TabArticleResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.WidgetSelectionResourcesHolderBase WidgetSelectionResourcesHolder
        {
            get
            {
                return _m9 ?? (_m9 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.WidgetSelectionResourcesHolder());
            }
        }
        /// <summary>
        /// Builds the InternalControlsNewResourcesHolder whose own getters cache four images, so
        /// caching happens at two levels: the holder object in _m10 and each image inside it. Both
        /// caches last for as long as this skin object keeps the holder.
        /// </summary>
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.InternalControlsNewResourcesHolderBase InternalControlsNewResourcesHolder
        {
            get
            {
                return _m10 ?? (_m10 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.InternalControlsNewResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.AlertWindowResourcesHolderBase AlertWindowResourcesHolder
        {
            get
            {
                // Builds the AlertWindowResourcesHolder, which serves two publishing-status images
                // as SVG bytes and caches each one on its own first read.
                return _m11 ?? (_m11 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.AlertWindowResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ArticlesCreationResourcesHolderBase ArticlesCreationResourcesHolder
        {
            get
            {
                return _m12 ?? (_m12 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.ArticlesCreationResourcesHolder());
            }
        }
        /// <summary>
        /// The AssetResourcesHolder built here takes its single image from the MainRuntimeResources
        /// resource class, yet it is a separate object from the MainRuntimeResourcesHolder in _m23
        /// and keeps its own cached reference.
        /// </summary>
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.AssetResourcesHolderBase AssetResourcesHolder
        {
            get
            {
                return _m13 ?? (_m13 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.AssetResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.CoreAreaListResourcesHolderBase CoreAreaListResourcesHolder
        {
            get
            {
                // The CoreAreaListResourcesHolder serves six byte arrays. Both this field and the
                // holder's fields hand out shared references, so a caller that alters one of those
                // arrays changes it for every later reader of this skin object.
                return _m14 ?? (_m14 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.CoreAreaListResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ExtraMenuLinkResourcesHolderBase ExtraMenuLinkResourcesHolder
        {
            get
            {
                return _m15 ?? (_m15 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.ExtraMenuLinkResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.FontSelectionResourcesHolderBase FontSelectionResourcesHolder
        {
            get
            {
                return _m16 ?? (_m16 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.FontSelectionResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.HtmlEditorResourcesHolderBase HtmlEditorResourcesHolder
        {
            get
            {
                // The HtmlEditorResourcesHolder built here caches each of its 22 images
                // separately. Because this getter returns the same holder every time, those cached
                // images are shared by every caller of this skin object.
                return _m17 ?? (_m17 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.HtmlEditorResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.ImageListViewingResourcesHolderBase ImageListViewingResourcesHolder
        {
            get
            {
                return _m18 ?? (_m18 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.ImageListViewingResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.LayoutDesignerResourcesHolderBase LayoutDesignerResourcesHolder
        {
            get
            {
                // Only the holder object is created here; its seven Image members and five byte[]
                // members are each loaded later, on their own first read.
                return _m19 ?? (_m19 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.LayoutDesignerResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.LogoImageDrawingResourcesHolderBase LogoImageDrawingResourcesHolder
        {
            get
            {
                return _m20 ?? (_m20 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.LogoImageDrawingResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.MainFormResourcesHolderBase MainFormResourcesHolder
        {
            get
            {
                // MainFormResourcesHolder, MainResourcesHolder and MainRuntimeResourcesHolder are
                // three separate holders in three separate fields (_m21, _m22, _m23); despite the
                // shared prefix, reading one does not build the others.
                return _m21 ?? (_m21 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.MainFormResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.MainResourcesHolderBase MainResourcesHolder
        {
            get
            {
                return _m22 ?? (_m22 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.MainResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.MainRuntimeResourcesHolderBase MainRuntimeResourcesHolder
        {
            get
            {
                return _m23 ?? (_m23 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.MainRuntimeResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.Padding4ResourcesHolderBase Padding4ResourcesHolder
        {
            get
            {
                // Padding4ResourcesHolder follows the same rule: built once per skin object on
                // first read, then reused.
                return _m24 ?? (_m24 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.Padding4ResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.PageEditResourcesHolderBase PageEditResourcesHolder
        {
            get
            {
                return _m25 ?? (_m25 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.PageEditResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.TreeImageResourcesHolderBase TreeImageResourcesHolder
        {
            get
            {
                return _m26 ?? (_m26 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.TreeImageResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.WebsiteGenerationResourcesHolderBase WebsiteGenerationResourcesHolder
        {
            get
            {
                return _m27 ?? (_m27 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.WebsiteGenerationResourcesHolder());
            }
        }
        public override NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.SnapshotResourcesHolderBase SnapshotResourcesHolder
        {
            get
            {
                // A new area in the base contract would follow this same shape: a dedicated
                // private field plus an override that fills it through ?? on first read and
                // returns it afterwards.
                return _m28 ?? (_m28 = new NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders.SnapshotResourcesHolder());
            }
        }
    }
}
