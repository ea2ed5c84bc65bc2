/*
 * Supplies the dark set's mini minus and mini plus vector images as raw bytes, each taken from
 * MainResources on first read and kept in its field afterwards.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

    public sealed class MainResourcesHolder : MainResourcesHolderBase
    {
        private byte[] _s1;
        private byte[] _s2;

        public override byte[] MiniMinus => this._s1 ??= MainResources.svg_mini_minus;
        public override byte[] MiniPlus => this._s2 ??= MainResources.svg_mini_plus;

    }
}
