/*
 * Supplies the dark set's artwork for the layout selection view: business and express badges and
 * frames, each in left and right variants, and selected and unselected dots. Frames come in four
 * states: normal, normal under hover, selected, and selected under hover. All fourteen properties
 * follow the same lazy pattern, each backed by its own field, so changing one mapping does not
 * affect the others.
 */
namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    using System.Drawing;

    using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
    using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;


    public sealed class LayoutSelectionNew2ResourcesHolder : LayoutSelectionNew2ResourcesHolderBase
    {
        /// <summary>
        /// Each field starts null and is set on its property's first read. If a resource returned
        /// null, the field would stay null and the resource would be read again on the next access.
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

        public override Image BadgeBusinessRight => this._i1 ??= LayoutSelectionNew2Resources.bade_business_right;
        public override Image BadgeBusinessLeft => this._i2 ??= LayoutSelectionNew2Resources.badge_business_left;
        public override Image BadgeExpressRight => this._i3 ??= LayoutSelectionNew2Resources.badge_express_right;
        public override Image BadgeExpressLeft => this._i4 ??= LayoutSelectionNew2Resources.badge_express_left;
        /// <summary>
        /// The dots are the only images here without a left and right pair.
        /// </summary>
        public override Image DotSelected => this._i5 ??= LayoutSelectionNew2Resources.dot_selected;
        public override Image DotUnselected => this._i6 ??= LayoutSelectionNew2Resources.dot_unselected;
        public override Image FrameNormalRight => this._i7 ??= LayoutSelectionNew2Resources.frame_normal_right;
        public override Image FrameNormalLeft => this._i8 ??= LayoutSelectionNew2Resources.frame_normal_left;
        /// <summary>
        /// Both normal hover properties map to resources named frame_hover_ without the word
        /// normal. The selected hover pair maps to frame_selected_hover_.
        /// </summary>
        public override Image FrameNormalHoverRight => this._i9 ??= LayoutSelectionNew2Resources.frame_hover_right;
        public override Image FrameNormalHoverLeft => this._i10 ??= LayoutSelectionNew2Resources.frame_hover_left;
        public override Image FrameSelectedRight => this._i11 ??= LayoutSelectionNew2Resources.frame_selected_right;
        public override Image FrameSelectedLeft => this._i12 ??= LayoutSelectionNew2Resources.frame_selected_left;
        public override Image FrameSelectedHoverRight => this._i13 ??= LayoutSelectionNew2Resources.frame_selected_hover_right;
        public override Image FrameSelectedHoverLeft => this._i14 ??= LayoutSelectionNew2Resources.frame_selected_hover_left;
    }
}
