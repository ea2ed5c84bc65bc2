/*
 * Provides six byte-array icons from CoreAreaListResources, each loaded lazily into its own field
 * on first get. A field holds null until its property is read; if the resource itself returns
 * null, the field stays null and the resource is read again on the next get. Callers share the
 * cached arrays, so writing into one changes it for every caller.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class CoreAreaListResourcesHolder : global::NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.CoreAreaListResourcesHolderBase
    {
        #region Properties

        public override byte[] RssOn
        {
            get { return _i1 ?? (_i1 = global::NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.CoreAreaListResources.svg_rss_on); }
        }

        public override byte[] Inherited
        {
            get { return _i2 ?? (_i2 = global::NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.CoreAreaListResources.svg_inherited); }
        }


        public override byte[] InheritedTarget
        {
            // InheritedTarget caches in _i6, not the next number after _i2, so keep each property
            // paired with its own field when adding or reordering.
            get { return _i6 ?? (_i6 = global::NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.CoreAreaListResources.svg_inherited_target); }
        }

        public override byte[] Container
        {
            get { return _i3 ?? (_i3 = global::NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.CoreAreaListResources.svg_container); }
        }

        public override byte[] Paragraph
        {
            // Paragraph reads the svg_row entry.
            get { return _i4 ?? (_i4 = global::NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.CoreAreaListResources.svg_row); }
        }

        public override byte[] Column
        {
            get { return _i5 ?? (_i5 = global::NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.CoreAreaListResources.svg_column); }
        }

        #endregion Properties

        #region Fields

        private byte[] _i1;
        private byte[] _i2;
        private byte[] _i3;
        private byte[] _i4;
        private byte[] _i5;
        private byte[] _i6;

        #endregion Fields
    }
}
