/*
 * Provides the dark placeholder image for widgets from WidgetSelectionResources. It is loaded on
 * the first read and kept in _i1. A null resource is not stored, so later reads try loading it
 * again.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable once ArrangeTypeModifiers

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class WidgetSelectionResourcesHolder : WidgetSelectionResourcesHolderBase
    {
        private Image _i1;
        public override Image DefaultWidgetImagePlaceholder => _i1 ?? (_i1 = WidgetSelectionResources.default_widget_image_placeholder);
    }
}
