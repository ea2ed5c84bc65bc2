/*
 * Holds the header colors and font, plus the normal, hover and selected item colors, for a tree
 * list as plain settable properties. Nothing here sets or checks them, so unassigned colors stay
 * Color.Empty and the header font stays null.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree
{
    public class MyMainFormTreeListAppearanceInfos
    {
        #region Constructors (1) 

        public MyMainFormTreeListAppearanceInfos() {}

        #endregion Constructors 

        #region Public Properties (10) 

        public Color F8ListHeaderBackgroundColor { get; set; }

        public Color F8ListHeaderBorderColor { get; set; }

        public Font F8ListHeaderFont { get; set; }

        public Color F8ListHeaderForegroundColor { get; set; }

        public Color HoverItemBackgroundColor { get; set; }

        public Color HoverItemForegroundColor { get; set; }

        public Color NormalBackgroundColor { get; set; }

        public Color NormalForegroundColor { get; set; }

        public Color SelectedItemBackgroundColor
        {
            get;
            set;
        }

        public Color SelectedItemForegroundColor { get; set; }
        #endregion Public Properties 
    }
}
