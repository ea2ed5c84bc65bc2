/*
 * Exposes six images for the core area list as byte arrays. Each is loaded from
 * CoreAreaListResources on its first get and then returned from a private field. The field numbers
 * imply no order: _i6 sits with the inherited pair, and each field is read and written by exactly
 * one property.
 */
using System.ComponentModel;

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class CoreAreaListResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.CoreAreaListResourcesHolderBase
    {
        private byte[] _i1; public override byte[] RssOn { get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.CoreAreaListResources.svg_rss_on); } }
        private byte[] _i2; public override byte[] Inherited { get { return _i2 ?? (_i2 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.CoreAreaListResources.svg_inherited); } }
        private byte[] _i6; public override byte[] InheritedTarget { get { return _i6 ?? (_i6 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.CoreAreaListResources.svg_inherited_target); } }

        private byte[] _i3; public override byte[] Container { get { return _i3 ?? (_i3 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.CoreAreaListResources.svg_container); } }
        /// <summary>
        /// Paragraph is served from the resource named svg_row, not from a paragraph-named
        /// resource, so changing its artwork means replacing svg_row.
        /// </summary>
        private byte[] _i4; public override byte[] Paragraph { get { return _i4 ?? (_i4 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.CoreAreaListResources.svg_row); } }
        private byte[] _i5; public override byte[] Column { get { return _i5 ?? (_i5 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.CoreAreaListResources.svg_column); } }
    }
}
