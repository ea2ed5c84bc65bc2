/*
 * Exposes the default widget placeholder image from WidgetSelectionResources, loaded on first read
 * and cached in _i1 for the holder's lifetime.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    // ReSharper disable InconsistentNaming

    public sealed class WidgetSelectionResourcesHolder : WidgetSelectionResourcesHolderBase
    {
        #region Images

        private Image _i1;


        /// <summary>
        /// Later reads return the same Image instance. A null result is not cached.
        /// </summary>
        public override Image DefaultWidgetImagePlaceholder => _i1 ?? (_i1 = WidgetSelectionResources.default_widget_image_placeholder);

        #endregion
    }

    // ReSharper restore InconsistentNaming
}
