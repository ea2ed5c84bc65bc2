/*
 * Supplies four position-indicator images, Pos1 to Pos4, for the light resource set. Each is
 * loaded from ResourcesFiles.NewWebsiteWizardResources on first read and cached in the matching
 * field _i1 to _i4.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class NewWebsiteWizardResourcesHolder : NewWebsiteWizardResourcesHolderBase
    {
        private Image _i1;
        private Image _i2;
        private Image _i3;
        private Image _i4;

        /// <summary>
        /// Each PosN reads new_website_indicator_posN into _iN, so the field, property and resource
        /// all share the same number.
        /// </summary>
        public override Image Pos1 => _i1 ?? (_i1 = ResourcesFiles.NewWebsiteWizardResources.new_website_indicator_pos1);
        public override Image Pos2 => _i2 ?? (_i2 = ResourcesFiles.NewWebsiteWizardResources.new_website_indicator_pos2);
        public override Image Pos3 => _i3 ?? (_i3 = ResourcesFiles.NewWebsiteWizardResources.new_website_indicator_pos3);
        public override Image Pos4 => _i4 ?? (_i4 = ResourcesFiles.NewWebsiteWizardResources.new_website_indicator_pos4);
    }
}
