/*
 * Supplies the dark set's four new website indicator images, Pos1 to Pos4, each loaded from
 * NewWebsiteWizardResources once and then reused.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using System.Drawing;

    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;


    public sealed class NewWebsiteWizardResourcesHolder : NewWebsiteWizardResourcesHolderBase
    {
        private Image _i1;
        private Image _i2;
        private Image _i3;
        private Image _i4;

        /// <summary>
        /// Each position maps one to one to its numbered resource, so adding a fifth step would
        /// need a new field, property and base member.
        /// </summary>
        public override Image Pos1 => this._i1 ??= NewWebsiteWizardResources.new_website_indicator_pos1;
        public override Image Pos2 => this._i2 ??= NewWebsiteWizardResources.new_website_indicator_pos2;
        public override Image Pos3 => this._i3 ??= NewWebsiteWizardResources.new_website_indicator_pos3;
        public override Image Pos4 => this._i4 ??= NewWebsiteWizardResources.new_website_indicator_pos4;
    }
}
