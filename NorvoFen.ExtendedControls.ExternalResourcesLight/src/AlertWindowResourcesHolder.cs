/*
 * Supplies two byte-array resources for the alert window, each read from AlertWindowResources on
 * its first request and cached in a field, so later requests return the same array.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class AlertWindowResourcesHolder : ExternalResourcesBase.ResourcesHolders.AlertWindowResourcesHolderBase
    {
        #region Properties

        public override byte[] PublishingOK32
        {
            get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.AlertWindowResources.svg_publishing_ok_32); }
        }

        public override byte[] PublishingStarted32
        {
            get { return _i2 ?? (_i2 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.AlertWindowResources.svg_publishing_started_32); }
        }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Stays null until the first get of PublishingOK32.
        /// </summary>
        private byte[] _i1;
        private byte[] _i2;

        #endregion Fields
    }
}
