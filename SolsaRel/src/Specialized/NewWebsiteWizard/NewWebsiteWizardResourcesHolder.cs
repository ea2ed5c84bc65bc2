/*
 * Caches the four step-indicator images, loading each from the resource class on first access and
 * afterwards returning that same Image, so repeated painting does not reload them.
 */
using System.Drawing;

namespace SolsaRel.Specialized.NewWebsiteWizard {
    /// <summary>
    /// Zwischenspeicher für die Bilder aus NewWebsiteWizardResources, damit sie nicht bei jedem
    /// Zugriff erneut aus den Ressourcen geladen werden, was das Form-Rendering ausbremst.
    /// </summary>
    internal static class NewWebsiteWizardResourcesHolder {
        private static Image _i1, _i2, _i3, _i4;

        /// <summary>
        /// The shared instance is reused by every caller, so disposing it would break later draws.
        /// </summary>
        public static Image Pos1 => _i1 ?? (_i1 = NewWebsiteWizardResources.new_website_indicator_pos1);
        public static Image Pos2 => _i2 ?? (_i2 = NewWebsiteWizardResources.new_website_indicator_pos2);
        public static Image Pos3 => _i3 ?? (_i3 = NewWebsiteWizardResources.new_website_indicator_pos3);
        public static Image Pos4 => _i4 ?? (_i4 = NewWebsiteWizardResources.new_website_indicator_pos4);
    }
}
