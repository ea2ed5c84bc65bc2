/*
 * Supplies the dark set's grid edit icons, normal and hover, through GridResourcesHolderBase,
 * loading each image from GridResources on its first read and returning that same stored image on
 * later reads.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using System.Drawing;

    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

    public sealed class GridResourcesHolder : GridResourcesHolderBase
    {
        private Image _i1;
        private Image _i2;

        public override Image BearbeitenNormal => this._i1 ??= GridResources.grid_icon_bearbeiten;
        public override Image BearbeitenHover => this._i2 ??= GridResources.grid_icon_bearbeiten_hover;
    }
}
