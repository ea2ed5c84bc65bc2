/*
 * Holds the settings for one flyout item: the target control, an optional location and size, a
 * factory for the flyout's content, and a content control slot only this assembly can set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAdorner
{
    public sealed class AdornderFlyoutControlOneItemInformation
    {
        public Control AssociatedControl { get; set; }

        public Point? AssociatedLocation { get; set; }

        public Size? AssociatedSize { get; set; }

        public Func<MyAdornderGuidFlyoutUserControlBase> FlyoutContentControlCreator { get; set; }

        internal MyAdornderGuidFlyoutUserControlBase FlyoutContentControl { get; set; }
    }
}
