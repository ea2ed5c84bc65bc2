/*
 * Abstract base whose subclasses each supply the default widget placeholder image.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class WidgetSelectionResourcesHolderBase
    {
        public abstract Image DefaultWidgetImagePlaceholder { get; }
    }
}
