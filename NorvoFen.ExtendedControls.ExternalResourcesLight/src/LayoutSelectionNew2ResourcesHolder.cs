/*
 * Provides the badge, dot and frame images for the LayoutSelectionNew2 holder in the light
 * resource set. Each image is read from ResourcesFiles.LayoutSelectionNew2Resources on first
 * access and cached in its own field. All but the two dot images come in a right and a left form.
 * The frames split further into normal, hover, selected and selected-hover states, giving eight
 * frame properties. Nothing is loaded up front, and a property that is never read never touches
 * its resource.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class LayoutSelectionNew2ResourcesHolder : LayoutSelectionNew2ResourcesHolderBase
    {
        /// <summary>
        /// Fourteen lazily filled caches, one per property in declaration order. After the first
        /// read, each holds the one Image handed to every caller, so disposing it through one
        /// caller leaves a disposed object for all the others.
        /// </summary>
        private Image _i1;
        private Image _i2;
        private Image _i3;
        private Image _i4;
        private Image _i5;
        private Image _i6;
        private Image _i7;
        private Image _i8;
        private Image _i9;
        private Image _i10;
        private Image _i11;
        private Image _i12;
        private Image _i13;
        private Image _i14;

        public override Image BadgeBusinessRight =>
            _i1 ?? (_i1 = ResourcesFiles.LayoutSelectionNew2Resources.bade_business_right);

        public override Image BadgeBusinessLeft =>
            _i2 ?? (_i2 = ResourcesFiles.LayoutSelectionNew2Resources.badge_business_left);

        public override Image BadgeExpressRight =>
            _i3 ?? (_i3 = ResourcesFiles.LayoutSelectionNew2Resources.badge_express_right);

        public override Image BadgeExpressLeft =>
            _i4 ?? (_i4 = ResourcesFiles.LayoutSelectionNew2Resources.badge_express_left);

        /// <summary>
        /// DotSelected and DotUnselected are the only images here without a left or right variant.
        /// </summary>
        public override Image DotSelected =>
            _i5 ?? (_i5 = ResourcesFiles.LayoutSelectionNew2Resources.dot_selected);

        public override Image DotUnselected =>
            _i6 ?? (_i6 = ResourcesFiles.LayoutSelectionNew2Resources.dot_unselected);

        public override Image FrameNormalRight =>
            _i7 ?? (_i7 = ResourcesFiles.LayoutSelectionNew2Resources.frame_normal_right);

        public override Image FrameNormalLeft =>
            _i8 ?? (_i8 = ResourcesFiles.LayoutSelectionNew2Resources.frame_normal_left);

        /// <summary>
        /// The FrameNormalHover properties read the frame_hover resources, whose names drop the
        /// Normal part. Search by the resource name when tracing these two.
        /// </summary>
        public override Image FrameNormalHoverRight =>
            _i9 ?? (_i9 = ResourcesFiles.LayoutSelectionNew2Resources.frame_hover_right);

        public override Image FrameNormalHoverLeft =>
            _i10 ?? (_i10 = ResourcesFiles.LayoutSelectionNew2Resources.frame_hover_left);

        public override Image FrameSelectedRight =>
            _i11 ?? (_i11 = ResourcesFiles.LayoutSelectionNew2Resources.frame_selected_right);

        public override Image FrameSelectedLeft =>
            _i12 ?? (_i12 = ResourcesFiles.LayoutSelectionNew2Resources.frame_selected_left);

        public override Image FrameSelectedHoverRight =>
            _i13 ?? (_i13 = ResourcesFiles.LayoutSelectionNew2Resources.frame_selected_hover_right);

        public override Image FrameSelectedHoverLeft =>
            _i14 ?? (_i14 = ResourcesFiles.LayoutSelectionNew2Resources.frame_selected_hover_left);
    }
}
