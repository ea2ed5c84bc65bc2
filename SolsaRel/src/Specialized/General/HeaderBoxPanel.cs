/*
 * A header panel with a fixed 46-pixel height and the skin's header background color, both locked
 * against outside changes. Its right padding widens while a hover icon is shown and goes back to
 * the constructor's value when the icon is hidden. The two notify methods rebuild padding from
 * _initialPadding, which the constructor captures.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning;
using SolsaRel.Specialized.Custom;

namespace SolsaRel.Specialized.General
{
    /// <summary>
    ///     Zielpanel.
    /// </summary>
    public class HeaderBoxPanel : CustomUniColorPanel
    {
        /// <summary>
        /// Returned as the height by both MinimumSize and MaximumSize, so layout can only size the
        /// panel to this height.
        /// </summary>
        private const int WantHeight = 46;
        private readonly Padding _initialPadding;

        /// <summary>
        /// </summary>
        public HeaderBoxPanel()
        {
            // Set through base.Padding because the new Padding property below ignores assignments.
            base.Padding = new Padding(12, 0 + 6, 7, 5);
            // Captured so the notify methods can rebuild padding from the original sides.
            _initialPadding = base.Padding;
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            get { return base.Padding; }
            set { }
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get { return new Size(0, WantHeight); }
            set { }
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get { return new Size(16384, WantHeight); }
            set { }
        }

        /// <summary>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return SkinHelper.HeaderAreaBackgroundColor; }
            // Any color passed in is ignored, and the base control gets the skin's header color.
            set { base.BackColor = SkinHelper.HeaderAreaBackgroundColor; }
        }

        /// <summary>
        /// Example: with the initial right padding of 7 and a 16-pixel-wide icon, the right padding
        /// becomes 7*2 + 16 = 30.
        /// </summary>
        internal void NotifyShowHoverIconVisible(Size iconSize)
        {
            // passiere padding an hoverIcon ..
            base.Padding = new Padding(
                _initialPadding.Left,
                _initialPadding.Top,
                _initialPadding.Right*2 + iconSize.Width,
                _initialPadding.Bottom);

            Invalidate();
        }

        internal void NotifyHideHoverIconVisible()
        {
            // Undoes any widening from NotifyShowHoverIconVisible, and leaves the padding
            // unchanged if none happened.
            base.Padding = _initialPadding;
            Invalidate();
        }
    }
}
