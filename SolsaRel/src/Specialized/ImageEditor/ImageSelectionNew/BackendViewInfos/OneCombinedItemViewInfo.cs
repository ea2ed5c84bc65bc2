/*
 * Maps a point to the strip entry or plus button under it, and gives an entry's rectangle. Both
 * use one horizontal layout: entries start 8 pixels in and repeat every block width plus one,
 * leaving a one-pixel gap between them.
 */
using System.Drawing;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos
{
    internal static class OneCombinedItemViewInfo
    {
        #region HitTest

        /// <summary>
        /// Bestimmt, ob der Punkt sich innerhalb der einzelnen Layout-Elemente, oder zusätzlichen Korrektur-Feldern befindet
        /// </summary>
        /// <param name="location">Punkt, der getestet werden soll</param>
        /// <param name="infos">Liste der zugrunde liegenden Layout-Z-Elemente</param>
        /// <param name="clientSize">Clientgröße des Controls in denen die Elemente angezeigt werden.</param>
        /// <param name="showPlus">Gibt an, ob das Plus-Zeichen getestet werden soll</param>
        public static HitTestResult HitTest(Point location, BackendHeaderItemWrapper[] infos, Size clientSize, bool showPlus)
        {
            HitTestResult result = new HitTestResult();
            Point l = location;
            // Only the item search uses the shifted X. The original point l is kept for the plus
            // test, which measures from the right edge instead.
            location.X -= 8;
            
            //Suche der Treffer-Infos
            int divWidth = DimensionInfos.OneLayoutBlockWidth + 1;
            // Example with a block width of 40: divWidth is 41. X 100 becomes 92, giving index 2
            // and remainder 10, which is under 40, so the point hits. X 130 becomes 122 with
            // remainder 40, the gap pixel, so it hits no item.
            int index = location.X/divWidth;
            // The X >= 0 test is needed because integer division truncates toward zero: X -5 would
            // give index 0 and land on the first item.
            if (location.X >= 0 &&
                index >= 0 && 
                index < infos.Length && 
                (location.X % divWidth) < DimensionInfos.OneLayoutBlockWidth &&
                location.Y >= 0 &&
                location.Y < ImageInfos.LayoutRahmenHeight)
            {
                result.Layout = infos[index];
            }


            //Trefferkontrolle auf der Plus-Schaltfläche
            if (showPlus)
            {
                // The plus rectangle sits 8 pixels from the right edge and is centred vertically,
                // so it follows the control's width.
                Rectangle r = new Rectangle(clientSize.Width - 8 - ImageInfos.PlusWidth,(clientSize.Height - ImageInfos.PlusHeight)/2,ImageInfos.PlusWidth,ImageInfos.PlusHeight);
                result.OverPlus = r.Contains(l);
            }


            return result;
        }

        /// <summary>
        /// Bestimmt das Drawing-Rechteck eines Items anhand der ViewInfo-Position 
        /// </summary>
        public static Rectangle GetHitItemRect(BackendHeaderItemWrapper info)
        {
            // Uses the same 8-pixel origin and block-plus-one step as HitTest, so both agree on
            // each index's horizontal span.
            return new Rectangle(8 + info.Index*(DimensionInfos.OneLayoutBlockWidth + 1), 0, DimensionInfos.OneLayoutBlockWidth, DimensionInfos.OneLayoutBlockHeight);
        }
    }

    #endregion        
}
