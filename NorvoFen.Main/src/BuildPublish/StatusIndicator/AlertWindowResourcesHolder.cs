/*
 * Supplies two status-indicator images from AlertWindowResources, loading each one the first time
 * it is requested and returning the cached instance after that.
 */
using System.Drawing;
using NorvoFen.Main.BuildPublish.StatusIndicator;

namespace NorvoFen.Main.BuildPublish.StatusIndicator
{
    internal static class AlertWindowResourcesHolder
    {
        /// <summary>
        /// These fields start null and each is filled on the first read of its property.
        /// </summary>
        private static Image _i1;
        private static Image _i2;

        public static Image PublishingOK32
        {
            get
            {
                // The ?? assignment reads the resource only while the field is still null.
                return _i1 ?? (_i1 = AlertWindowResources.publishing_ok_32);
            }
        }

        public static Image PublishingStarted32
        {
            get
            {
                return _i2 ?? (_i2 = AlertWindowResources.publishing_started_32);
            }
        }
    }
}
