/*
 * Builds UI-optimized field definitions that all share one collection as owner and expression
 * evaluator, and turns a definition into a control size in pixels. An absolute width is capped at
 * the parent width, and a percentage width is taken of the parent width less any info text. The
 * width is then shrunk so the control plus its info text fits. An absolute height is used as
 * given, and a percentage height is taken of the height left after every absolute height and
 * inter-field gap, with the raw value as a lower bound.
 */
using System.Collections.Generic;
using System.Drawing;
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.Common.Creation;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;


namespace NorvoFen.Main.PageContent.Articles.Common.Layouting
{
    using System;
    using System.Linq;
    using RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

    public class UIOptimizedFieldDefinitionCollection : List<UIOptimizedFieldDefinition>
    {
        public static UIOptimizedFieldDefinitionCollection Create([NotNull] IList<WebStyleFieldDefinitionBase> fieldDefinitions, [NotNull] IList<FieldCreationInformation> creationInformations, IFieldLayoutSimpleExpressionEvaluator expressionEvaluator)
        {
            // The evaluator is set before any item is created, so every definition gets a complete
            // owner as soon as it is constructed.
            UIOptimizedFieldDefinitionCollection res = new UIOptimizedFieldDefinitionCollection {Evaluator = expressionEvaluator};

            // creationInformations is read by the same index, so it needs at least as many entries
            // as fieldDefinitions.
            for (int i = 0; i < fieldDefinitions.Count; i++)
            {
                res.Add(new UIOptimizedFieldDefinition(fieldDefinitions[i], creationInformations[i], res));
            }

            return res;
        }

        public IFieldLayoutSimpleExpressionEvaluator Evaluator { [JetBrains.Annotations.NotNull] get; private set; }

        public int GetAbsoluteHeightSumInPixel()
        {
            // Only absolute heights count; percentage heights are shared out from what remains.
            return this.Where(fd => fd.HeightSizeType == SizeType.Absolute).Sum(fd => fd.Height);
        }
    }

    public static class UIOptimizedFieldDefinitionController
    {
        public static Size GetControlSizeInPixel(UIOptimizedFieldDefinition fieldDefinition, FieldCreationInformation creationInformation, Size parentClientSize)
        {
            SizeType widthSizeType = fieldDefinition.WidthType;
            int width = fieldDefinition.Width;

            // weil Line, checkbox, etc. sich nicht strecken
            double realWidth = widthSizeType == SizeType.Absolute ? Math.Min(width, parentClientSize.Width) : checkSetInfoTextWidth(fieldDefinition, creationInformation, parentClientSize.Width) * width / 100.0;

            if (creationInformation.InfoText != null)
            {
                // The info text needs its own width plus a 6-pixel gap beside the control.
                int widthToAdd = 6 + creationInformation.InfoText.Width;

                if (realWidth + widthToAdd > parentClientSize.Width)
                {
                    // The control shrinks by exactly the overflow: parent 400, width 380 and an
                    // info text 50 wide give 380 + 56 = 436, so the width drops by 36 to 344.
                    realWidth -= realWidth + widthToAdd - parentClientSize.Width;
                }
            }

            SizeType heightSizeType = fieldDefinition.HeightSizeType;
            int height = fieldDefinition.Height;

            // Alle Pixel-Höhen alle Felder + alle Zwischenräume zwischen den Feldern z.B. 10 Felder => 9 * 7pixel Zwischenräume
            // parentClientSize.Height steht auf der gesamten, verfügbaren Höhe
            int remainingHeightForPercentages = parentClientSize.Height - (fieldDefinition.Owner.Count - 1) * 7 - fieldDefinition.Owner.GetAbsoluteHeightSumInPixel();

            // die relative Höhe (z.B. 100%) entspricht z.B. 'parentClientSize.Height' aka 'remainingHeightForPercentages'
            // die absolute Höhe (z.B. 30px) ist gleich 30px.
            double realHeight = heightSizeType == SizeType.Absolute ? height : Math.Max((remainingHeightForPercentages * height) / 100.0, height);

            // The casts truncate toward zero, so 158.5 becomes 158.
            return new Size((int)realWidth, (int)realHeight);
        }

        private static int checkSetInfoTextWidth(UIOptimizedFieldDefinition fieldDefinition, FieldCreationInformation creationInformation, int width)
        {
            if (fieldDefinition.FieldDefinition.WantShowInfoText)
            {
                // When the field shows info text, its width and a 6-pixel gap come off before the
                // percentage is applied, so percentage widths leave room for it.
                return width - 6 - creationInformation.InfoText.Width;
            }

            return width;
        }
    }
}
