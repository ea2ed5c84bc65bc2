/*
 * Groups the settings for a set of flyout items: the owner form, a component container, a key,
 * show-count and display flags, and the array of per-item settings.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAdorner
{
    public sealed class AdornderFlyoutControlSetInformation
    {
        public bool AutoShowOnFirstAppearance { get; set; } = true;

        public Form OwnerForm { get; set; }

        public IContainer Container { get; set; }

        public int FirstShowCount { get; set; } = 2;

        public string UniqueKey { get; set; }

        public bool AlwayShow { get; set; }

        public AdornderFlyoutControlOneItemInformation[] Items { get; set; }
    }
}
