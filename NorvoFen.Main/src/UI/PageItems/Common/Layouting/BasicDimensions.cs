/*
 * Holds the shared spacing constants for laying out field labels and controls, along with a
 * single-line control height that is measured once and then cached.
 */
using System.Windows.Forms;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.PageItems.Common.Layouting
{
    public static class BasicDimensions
    {
        public const int LabelToControlDistanceX = 7;

        public const int ControlToControlDistanceY = 6;

        public const double GroupControlHeightAdditionInLines = 3.3;

        public const int DistanceYAfterLastControl = 4;

        #region UI calculations

        /// <summary>
        /// Zero means the height has not been measured yet.
        /// </summary>
        private static int _oneLineHeight;

        public static int OneLineHeight
        {
            get{
                if (_oneLineHeight <= 0)
                {
                    // The height comes from a newly created text edit plus 3; a text edit 20 high
                    // gives 23, and that value is reused on every later call.
                    _oneLineHeight = new MyTextEdit().Height + 3;
                }
                return _oneLineHeight;
            }
        }



        #endregion
    }
}
