/*
 * The four placements passed to ArrowToolTipController.ShowToolTip as displaySide.
 */
namespace ExtendedToolTipsLibrary.Tooltips {

    public enum ArrowToolTipDisplaySide {
        Above,
        Below,
        LeftOf,
        RightOf
    }

}
