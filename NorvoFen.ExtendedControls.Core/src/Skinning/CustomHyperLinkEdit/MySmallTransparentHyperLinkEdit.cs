/*
 * Small transparent link label that, on top of the base's transparency and link colours, sets the
 * skin's small dialog font. Design mode skips it, as the base constructor does.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
    /* LinkLabels need to be the default height of 15px
     * Their default padding is 3px (which is top and bottom one)
     * Otherwise the hit test doesn't work - hovering over it doesn't give you hyper link cursor and the region is rendered 2px smaller.
     */
    public class MySmallTransparentHyperLinkEdit : HitTestTransparentLinkLabel
    {
        protected override Padding DefaultMargin => new Padding(0, 3, 0, 3);

        /// <summary>
        /// The base constructor runs first, so the colours are already set when the font is
        /// applied.
        /// </summary>
        public MySmallTransparentHyperLinkEdit()
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            Font = ProducerSkinManager.Instance.Common.DialogSmallControlFont;
        }
    }
}
