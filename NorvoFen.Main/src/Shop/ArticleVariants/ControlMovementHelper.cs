/*
 * Moves Windows Forms controls sideways, by an offset or to an absolute X, and by default shrinks
 * the width by the same amount so the right edge stays put.
 */
using NorvoFen.ExtendedControls;
using System.Windows.Forms;

namespace NorvoFen.Main.Shop.ArticleVariants
{
    static class ControlMovementHelper
    {
        public const int LabelOffsetY = 6;
        public const int DeltaXAfterLabel = 8;
        public const int DeltaY = 8;
        public const int OneControlHeightForMultiLine = 22;
        public const int LegalEntitySwitchDistanceBefore = 3;
        public const int LegalEntitySwitchWidth = 63;

        public static void MoveRightDelta(Control control, int delta, bool canChangeWidth = true)
        {
            control.Left += delta;
            // For example, Left 10, Width 100 and delta 5 give Left 15, Width 95, with the right
            // edge still at 110.
            if (canChangeWidth) control.Width -= delta;
        }

        public static void MoveRight(Control control, int startX, bool canChangeWidth = true)
        {
            // A startX left of the control gives a negative delta, so the control moves left and
            // widens.
            int delta = startX - control.Left;

            control.Left += delta;
            if (canChangeWidth) control.Width -= delta;
        }
    }
}
