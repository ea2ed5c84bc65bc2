/*
 * Declares fourteen abstract Image getters, twelve of them paired as Left and Right variants; the
 * type only names the images and leaves loading them to a subclass.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class LayoutSelectionNew2ResourcesHolderBase
    {
        /// <summary>
        /// Left and Right variants are separate members, so a subclass can return unrelated images
        /// for them, since nothing in this type links the two sides.
        /// </summary>
        public abstract Image BadgeBusinessRight { get; }
        public abstract Image BadgeBusinessLeft { get; }
        public abstract Image BadgeExpressRight { get; }
        public abstract Image BadgeExpressLeft { get; }
        public abstract Image DotSelected { get; }
        public abstract Image DotUnselected { get; }
        public abstract Image FrameNormalRight { get; }
        public abstract Image FrameNormalLeft { get; }
        public abstract Image FrameNormalHoverRight { get; }
        public abstract Image FrameNormalHoverLeft { get; }
        public abstract Image FrameSelectedRight { get; }
        public abstract Image FrameSelectedLeft { get; }
        public abstract Image FrameSelectedHoverRight { get; }
        public abstract Image FrameSelectedHoverLeft { get; }
    }
}
