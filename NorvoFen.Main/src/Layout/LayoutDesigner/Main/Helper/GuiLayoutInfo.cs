/*
 * Describes one layout as an entry in the layout selection display, built on BaseLayoutInfo. The
 * constructor stores the layout first and then derives the remaining values from it once. It sets
 * a license overlay from the layout's minimum license and the current license features, a scope
 * overlay from the layout's scope, the skin's empty-preview image, and a numeric ID from the
 * folder name. This class does not recompute these values later, so a license or skin change shows
 * only in a newly built instance.
 */
using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.LicensingV16;
using NorvoFen.Main.App;
using NorvoFen.Main.Layout.LayoutDesigner.Helper;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Helper
{
    internal class GuiLayoutInfo : BaseLayoutInfo
    {
        public GuiLayoutInfo(NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout)
        {
            // This must be assigned before the overlay helpers run, since both of them read
            // Layout.
            Layout = layout;

            OverlayImage = getOverlayImageSmall();
            OverlayImage2 = getOverlayImageSmall2();


            NoVariantsImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.WebsiteGenerationResourcesHolder.LayoutPreviewEmpty;
            
            
            // Lowercasing before hashing gives folder names that differ only in case the same ID;
            // distinct names can still share a hash value.
            UniqueID = layout.FolderNameIntelligent.ToLowerInvariant().GetHashCode();
        }

        public NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout Layout { get; }

        /// <summary>
        /// This is called from the constructor, so a layout whose scope is outside the four listed
        /// cases makes construction throw.
        /// </summary>
        private Image getOverlayImageSmall2()
        {
            // The program's own and published layouts get no scope marker; any scope not listed here
            // throws.
            switch (Layout.Scope)
            {
                case FolderScope.Product:
                    return null;
                case FolderScope.Published:
                    return null;
                case FolderScope.Global:
                    return LayoutDesignerResources.Layout_im_User;
                case FolderScope.Local:
                    return LayoutDesignerResources.Layout_im_Projekt;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Layout.Scope), Layout.Scope, string.Empty);
            }
        }

        /// <summary>
        /// Returns the small banner only when the layout needs a license feature that the current
        /// license lacks, and returns no overlay otherwise.
        /// </summary>
        private Image getOverlayImageSmall()
        {
            switch (Layout.Configuration.MinLic)
            {
                case MinimumLayoutLicense.Default:
                    return null;
                case MinimumLayoutLicense.Full:
                    // Example: a Full layout on a license without the full-edition feature gets
                    // Banderole_Klein; with that feature it gets null.
                    return !LicenseManager.Instance.HasFeature(FeatureTypes.Feature_FullLayoutEditions)
                        ? LayoutDesignerResources.Banderole_Klein
                        : null;
                case MinimumLayoutLicense.Advanced:
                    return !LicenseManager.Instance.HasFeature(FeatureTypes.Feature_AdvancedLayoutEditions)
                        ? LayoutDesignerResources.Banderole_Klein
                        : null;
                default:
                    // An unlisted MinLic value makes the constructor throw.
                    throw new ZpMainException("mll");
            }
        }
    }
}
