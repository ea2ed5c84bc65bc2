/*
 * Computes a field control's pixel size from its definition, the parent client size and any info
 * text. Width is absolute and capped at the parent width, or a percentage of the parent width less
 * the info text, and is then trimmed so that control plus info text fit. Height is absolute, or a
 * percentage of what the owner leaves free.
 */
using System.Drawing;
using NorvoFen.Main.Articles.Common.Creation;

namespace NorvoFen.Main.Articles.Common.Layouting
{
    public static class UIOptimizedFieldDefinitionController
    {
        /// <summary>
        /// liefert die richtige Größe für die angegebene ui-definition in pixel. 
        /// Dabei wird auf sonstige variable Werte Ausgestimmt.
        /// </summary>
        public static Size GetControlSizeInPixel(UIOptimizedFieldDefinition fieldDefinition, FieldCreationInformation creationInformation, Size parentClientSize)
        {
            var width = fieldDefinition.WidthType;
            var w = fieldDefinition.Width;
            // absolut: den konkreten Wert zurückliefern, Prozent: den Wert relativer oft geben
            double hostWidth = width == SizeType.Absolute
                ? System.Math.Min(w, parentClientSize.Width)
                : checkSetInfoTextWidth(fieldDefinition, creationInformation, parentClientSize.Width) * w/100.0;

            // wenn infotext, dann auch mit dem infotext
            if (creationInformation.InfoText != null)
            {
                var newSize = 6 + creationInformation.InfoText.Width;
                if (hostWidth + newSize > parentClientSize.Width)
                {
                    // Shrinks only by the overflow: with a parent width of 400, an absolute width
                    // of 380 and a 50-pixel info text, 380 + 56 = 436, so the width becomes 344.
                    hostWidth -= (hostWidth + newSize) - parentClientSize.Width;
                }
            }

            // height
            var heightSizeType = fieldDefinition.HeightSizeType;
            var height = fieldDefinition.Height;
            // Subtracts 7 pixels for each gap between the owner's Count entries, plus the owner's
            // absolute heights in pixels.
            var actualHeightLeft = parentClientSize.Height - (fieldDefinition.Owner.Count - 1) * 7 - fieldDefinition.Owner.GetAbsoluteHeightSumInPixel();
            // A percentage height never falls below its own number read as pixels: 200 left and a
            // value of 50 give max(100, 50) = 100; the casts below truncate.
            double hostHeight = heightSizeType == SizeType.Absolute
                ? height
                : System.Math.Max(actualHeightLeft * height/100.0, height);

            return new Size((int) hostWidth, (int) hostHeight);
        }

        /// <summary>
        /// Expects InfoText to be set whenever WantShowInfoText is true; the 6 is the same gap that
        /// is added to the info text width above.
        /// </summary>
        private static int checkSetInfoTextWidth(UIOptimizedFieldDefinition fieldDefinition, FieldCreationInformation creationInformation, int width)
        {
            if (fieldDefinition.FieldDefinition.WantShowInfoText)
            {
                return width - 6 - creationInformation.InfoText.Width;
            }
            return width;
        }
    }
}
