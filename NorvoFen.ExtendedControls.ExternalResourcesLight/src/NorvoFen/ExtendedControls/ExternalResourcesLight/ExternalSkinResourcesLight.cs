/*
 * Serves the light skin's resource holders: each of its twenty-eight overrides returns a holder
 * typed as an ExternalResourcesBase base class but built as the matching ExternalResourcesLight
 * holder. A holder is made with new on the first get of its property and kept in one of the fields
 * _m1 to _m28; since new never yields null, every later get returns that stored holder. The
 * holders cache their own resources the same lazy way, so one skin instance keeps one holder per
 * kind, and each holder reads each resource once, barring null results or overlapping first reads.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesLight
{
    /// <summary>
    /// Code typed against ExternalSkinResourcesBase receives these light holders through the
    /// overrides; a second instance of this class builds and caches its own, separate set of
    /// holders.
    /// </summary>
    public sealed class ExternalSkinResourcesLight : ExternalResourcesBase.ExternalSkinResourcesBase
    {
        #region Properties

        public override ExternalResourcesBase.ResourcesHolders.LayoutSelectionNew2ResourcesHolderBase LayoutSelectionNew2ResourcesHolder
        {
            // The null check and the store are not locked, so two threads making the first get
            // together can each build a holder; later gets return whichever was stored last, and
            // the other is dropped.
            get { return _m1 ?? (_m1 = new ExternalResourcesLight.ResourcesHolders.LayoutSelectionNew2ResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.GridResourcesHolderBase GridResourcesHolder
        {
            // For example, the first read of GridResourcesHolder stores a new GridResourcesHolder
            // in _m2; reading its BearbeitenHover then fills that holder's _i2 from GridResources;
            // a second read of either returns the stored objects without new work.
            get { return _m2 ?? (_m2 = new ExternalResourcesLight.ResourcesHolders.GridResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.HeaderArticleResourcesHolderBase HeaderArticleResourcesHolder
        {
            // The HeaderArticle holder built here reads LayoutDesignerResources for PlusSvgImage
            // but keeps that array in its own field, apart from the holder cached in _m19.
            get { return _m3 ?? (_m3 = new ExternalResourcesLight.ResourcesHolders.HeaderArticleResourcesHolder()); }
        }

        /// <summary>
        /// GridResourcesHolder and ImageListResourcesHolder both have BearbeitenNormal and
        /// BearbeitenHover, but each reads its own resource class, so the two pairs are different
        /// images cached in different holders.
        /// </summary>
        public override ExternalResourcesBase.ResourcesHolders.ImageListResourcesHolderBase ImageListResourcesHolder
        {
            get { return _m4 ?? (_m4 = new ExternalResourcesLight.ResourcesHolders.ImageListResourcesHolder()); }
        }

        /// <summary>
        /// NewWebsiteWizard2 and NewWebsiteWizard are separate overrides with separate fields, _m5
        /// and _m6, so each gets its own holder instance.
        /// </summary>
        public override ExternalResourcesBase.ResourcesHolders.NewWebsiteWizard2ResourcesHolderBase NewWebsiteWizard2ResourcesHolder
        {
            get { return _m5 ?? (_m5 = new ExternalResourcesLight.ResourcesHolders.NewWebsiteWizard2ResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.NewWebsiteWizardResourcesHolderBase NewWebsiteWizardResourcesHolder
        {
            get { return _m6 ?? (_m6 = new ExternalResourcesLight.ResourcesHolders.NewWebsiteWizardResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.SkinningResourcesHolderBase SkinningResourcesHolder
        {
            get { return _m7 ?? (_m7 = new ExternalResourcesLight.ResourcesHolders.SkinningResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.TabArticleResourcesHolderBase TabArticleResourcesHolder
        {
            get { return _m8 ?? (_m8 = new ExternalResourcesLight.ResourcesHolders.TabArticleResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.WidgetSelectionResourcesHolderBase WidgetSelectionResourcesHolder
        {
            get { return _m9 ?? (_m9 = new ExternalResourcesLight.ResourcesHolders.WidgetSelectionResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.InternalControlsNewResourcesHolderBase InternalControlsNewResourcesHolder
        {
            // Construction is per property and lazy: reading InternalControlsNewResourcesHolder
            // creates only that holder, and no getter here triggers another.
            get { return _m10 ?? (_m10 = new ExternalResourcesLight.ResourcesHolders.InternalControlsNewResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.AlertWindowResourcesHolderBase AlertWindowResourcesHolder
        {
            get { return _m11 ?? (_m11 = new ExternalResourcesLight.ResourcesHolders.AlertWindowResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.ArticlesCreationResourcesHolderBase ArticlesCreationResourcesHolder
        {
            get { return _m12 ?? (_m12 = new ExternalResourcesLight.ResourcesHolders.ArticlesCreationResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.AssetResourcesHolderBase AssetResourcesHolder
        {
            // The asset holder reads its one byte array from MainRuntimeResources, yet it is a
            // different object from the holder in _m23, so its cached array lives only in the
            // asset holder.
            get { return _m13 ?? (_m13 = new ExternalResourcesLight.ResourcesHolders.AssetResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.CoreAreaListResourcesHolderBase CoreAreaListResourcesHolder
        {
            get { return _m14 ?? (_m14 = new ExternalResourcesLight.ResourcesHolders.CoreAreaListResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.ExtraMenuLinkResourcesHolderBase ExtraMenuLinkResourcesHolder
        {
            get { return _m15 ?? (_m15 = new ExternalResourcesLight.ResourcesHolders.ExtraMenuLinkResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.FontSelectionResourcesHolderBase FontSelectionResourcesHolder
        {
            get { return _m16 ?? (_m16 = new ExternalResourcesLight.ResourcesHolders.FontSelectionResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.HtmlEditorResourcesHolderBase HtmlEditorResourcesHolder
        {
            // The HTML editor holder has twenty-two image properties; constructing it here loads
            // none of them, because each image loads on its own first get.
            get { return _m17 ?? (_m17 = new ExternalResourcesLight.ResourcesHolders.HtmlEditorResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.ImageListViewingResourcesHolderBase ImageListViewingResourcesHolder
        {
            get { return _m18 ?? (_m18 = new ExternalResourcesLight.ResourcesHolders.ImageListViewingResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.LayoutDesignerResourcesHolderBase LayoutDesignerResourcesHolder
        {
            get { return _m19 ?? (_m19 = new ExternalResourcesLight.ResourcesHolders.LayoutDesignerResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.LogoImageDrawingResourcesHolderBase LogoImageDrawingResourcesHolder
        {
            get { return _m20 ?? (_m20 = new ExternalResourcesLight.ResourcesHolders.LogoImageDrawingResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.MainFormResourcesHolderBase MainFormResourcesHolder
        {
            get { return _m21 ?? (_m21 = new ExternalResourcesLight.ResourcesHolders.MainFormResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.MainResourcesHolderBase MainResourcesHolder
        {
            // MainResourcesHolder and MainRuntimeResourcesHolder are distinct overrides backed by
            // _m22 and _m23; neither returns the other.
            get { return _m22 ?? (_m22 = new ExternalResourcesLight.ResourcesHolders.MainResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.MainRuntimeResourcesHolderBase MainRuntimeResourcesHolder
        {
            get { return _m23 ?? (_m23 = new ExternalResourcesLight.ResourcesHolders.MainRuntimeResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.Padding4ResourcesHolderBase Padding4ResourcesHolder
        {
            get { return _m24 ?? (_m24 = new ExternalResourcesLight.ResourcesHolders.Padding4ResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.PageEditResourcesHolderBase PageEditResourcesHolder
        {
            get { return _m25 ?? (_m25 = new ExternalResourcesLight.ResourcesHolders.PageEditResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.TreeImageResourcesHolderBase TreeImageResourcesHolder
        {
            get { return _m26 ?? (_m26 = new ExternalResourcesLight.ResourcesHolders.TreeImageResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.WebsiteGenerationResourcesHolderBase WebsiteGenerationResourcesHolder
        {
            get { return _m27 ?? (_m27 = new ExternalResourcesLight.ResourcesHolders.WebsiteGenerationResourcesHolder()); }
        }

        public override ExternalResourcesBase.ResourcesHolders.SnapshotResourcesHolderBase SnapshotResourcesHolder
        {
            // SnapshotResourcesHolder is the last of the twenty-eight; a new holder kind needs a
            // matching virtual or abstract member on ExternalSkinResourcesBase, an override here
            // and its own field below.
            get { return _m28 ?? (_m28 = new ExternalResourcesLight.ResourcesHolders.SnapshotResourcesHolder()); }
        }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Each field is typed as the base holder class, matching its property, and is written only
        /// by its own getter; no code here resets one, so a holder lives as long as this skin
        /// object.
        /// </summary>
        private ExternalResourcesBase.ResourcesHolders.LayoutSelectionNew2ResourcesHolderBase _m1;
        private ExternalResourcesBase.ResourcesHolders.GridResourcesHolderBase _m2;
        private ExternalResourcesBase.ResourcesHolders.HeaderArticleResourcesHolderBase _m3;
        private ExternalResourcesBase.ResourcesHolders.ImageListResourcesHolderBase _m4;
        private ExternalResourcesBase.ResourcesHolders.NewWebsiteWizard2ResourcesHolderBase _m5;
        private ExternalResourcesBase.ResourcesHolders.NewWebsiteWizardResourcesHolderBase _m6;
        private ExternalResourcesBase.ResourcesHolders.SkinningResourcesHolderBase _m7;
        private ExternalResourcesBase.ResourcesHolders.TabArticleResourcesHolderBase _m8;
        private ExternalResourcesBase.ResourcesHolders.WidgetSelectionResourcesHolderBase _m9;
        private ExternalResourcesBase.ResourcesHolders.InternalControlsNewResourcesHolderBase _m10;
        private ExternalResourcesBase.ResourcesHolders.AlertWindowResourcesHolderBase _m11;
        private ExternalResourcesBase.ResourcesHolders.ArticlesCreationResourcesHolderBase _m12;
        private ExternalResourcesBase.ResourcesHolders.AssetResourcesHolderBase _m13;
        private ExternalResourcesBase.ResourcesHolders.CoreAreaListResourcesHolderBase _m14;
        private ExternalResourcesBase.ResourcesHolders.ExtraMenuLinkResourcesHolderBase _m15;
        private ExternalResourcesBase.ResourcesHolders.FontSelectionResourcesHolderBase _m16;
        private ExternalResourcesBase.ResourcesHolders.HtmlEditorResourcesHolderBase _m17;
        private ExternalResourcesBase.ResourcesHolders.ImageListViewingResourcesHolderBase _m18;
        private ExternalResourcesBase.ResourcesHolders.LayoutDesignerResourcesHolderBase _m19;
        private ExternalResourcesBase.ResourcesHolders.LogoImageDrawingResourcesHolderBase _m20;
        private ExternalResourcesBase.ResourcesHolders.MainFormResourcesHolderBase _m21;
        private ExternalResourcesBase.ResourcesHolders.MainResourcesHolderBase _m22;
        private ExternalResourcesBase.ResourcesHolders.MainRuntimeResourcesHolderBase _m23;
        private ExternalResourcesBase.ResourcesHolders.Padding4ResourcesHolderBase _m24;
        private ExternalResourcesBase.ResourcesHolders.PageEditResourcesHolderBase _m25;
        private ExternalResourcesBase.ResourcesHolders.TreeImageResourcesHolderBase _m26;
        private ExternalResourcesBase.ResourcesHolders.WebsiteGenerationResourcesHolderBase _m27;
        /// <summary>
        /// Nothing in this class disposes the holders, so any Images they cache stay alive with it.
        /// </summary>
        private ExternalResourcesBase.ResourcesHolders.SnapshotResourcesHolderBase _m28;

        #endregion Fields
    }
}
