/*
 * Wraps one field definition with its creation information and its owning collection, and derives
 * the field's width and height along with their size types. Layout-mode fields resolve their width
 * and height expressions through the owner's evaluator, then through the shared resolver, against
 * the control and its parent. Style groups use fixed row heights, or expanded row counts or
 * pixels. Other fields read the stored width as a fraction or as pixels, and the height as pixels,
 * 30px rows or a share of the percentage-height fields in the owner. The percentage branch of
 * Height reads every sibling's HeightSizeType, so the owner collection must hold all fields before
 * those heights are read.
 */
using System.Diagnostics;
using JetBrains.Annotations;
using NorvoFen.Main.PageContent.Articles.Common.Creation;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Layouting
{
    using System;
    using System.Linq;

    using EltaTor.Common;

    /// <summary>
    /// Converts a field definition's stored sizes into pixel or percent values for the form.
    /// </summary>
    [DebuggerDisplay("{DebuggerInfo}")]
    public class UIOptimizedFieldDefinition
    {
        /// <summary>
        /// Style groups start with IsExpanded taken from InitiallyExpanded, and every other field
        /// starts collapsed; Height reads this flag later for groups not shown as popups.
        /// </summary>
        public UIOptimizedFieldDefinition([NotNull] WebStyleFieldDefinitionBase fieldDefinition, [NotNull] FieldCreationInformation creationInformation, [NotNull] UIOptimizedFieldDefinitionCollection owner)
        {
            FieldDefinition = fieldDefinition;
            CreationInformation = creationInformation;
            Owner = owner;

            if (FieldDefinition is WebStyleFieldDefinitionStyleGroup wsfdsg)
            {
                IsExpanded = wsfdsg.InitiallyExpanded;
            }
        }

        /// <summary>
        /// Backs the DebuggerDisplay attribute and evaluates Height on each display, so it shows
        /// the size as currently computed.
        /// </summary>
        [UsedImplicitly]
        private string DebuggerInfo => $"Height: {Height}{(HeightSizeType == SizeType.Percentage ? "%" : "px")}";

        public SizeType WidthType
        {
            get
            {
                // Layout-mode widths come out of Width as resolved pixel values, so their type is
                // always Absolute.
                if (FieldDefinition.LayoutMode == FieldLayoutMode.Layout)
                    return SizeType.Absolute;

                if (FieldDefinition is WebStyleFieldDefinitionStyleGroup)
                {
                    return SizeType.Percentage;
                }
                else
                {
                    // Widths below 1.0 are fractions, so 0.5 means 50% and 200 means 200px.
                    return FieldDefinition.Width < 1.0 ? SizeType.Percentage : SizeType.Absolute;
                }
            }
        }

        public int Width
        {
            get
            {
                if (FieldDefinition.LayoutMode == FieldLayoutMode.Layout)
                {
                    // The raw expression value, the control's current width and the parent's
                    // client width go to the shared resolver, and the result is truncated to int.
                    double rawValue = FieldDefinition.GetWidth(Owner.Evaluator);
                    double autoValue = CreationInformation.Control.Width;
                    // The 100% reference is the parent's client width; with no control or parent it
                    // falls back to 0.
                    double oneHundredPercentValue = (CreationInformation.Control?.Parent?.ClientSize.Width).ToDouble();

                    return (int)resolveMagics(rawValue, autoValue, oneHundredPercentValue);
                }
                else if (FieldDefinition is WebStyleFieldDefinitionStyleGroup)
                {
                    return 100;
                }
                else
                {
                    // Fractions are scaled to whole percent and truncated, so 0.333 becomes 33;
                    // pixel widths such as 200.7 become 200.
                    int width = (int)(FieldDefinition.Width < 1.0 ? FieldDefinition.Width * 100.0 : FieldDefinition.Width);

                    // Percentage widths outside 1..99 (such as 0) fill the full width.
                    if (WidthType == SizeType.Percentage &&
                        !((width > 0) && (width < 100)))
                        return 100;

                    return width;
                }
            }
        }

        public SizeType HeightSizeType
        {
            get
            {
                if (FieldDefinition.LayoutMode == FieldLayoutMode.Layout)
                    return SizeType.Absolute;

                // extended creation information wins here!
                if (CreationInformation.OwnHeightInPixel.HasValue)
                    return SizeType.Absolute;

                // Style groups are absolute because Height computes a fixed pixel height for them.
                if (FieldDefinition is WebStyleFieldDefinitionStyleGroup)
                    return SizeType.Absolute;

                // Only multi-line fields that can grow vertically share the remaining height in
                // percent.
                return (FieldDefinition.TreatAsSingleLine || !FieldDefinition.IsCapableOfBeingResizedInY) ? SizeType.Absolute : SizeType.Percentage;
            }
        }

        public int Height
        {
            get
            {
                int height;

                if (FieldDefinition.LayoutMode == FieldLayoutMode.Layout)
                {
                    double rawValue = FieldDefinition.GetHeight(Owner.Evaluator);
                    double autoValue = CreationInformation.Control.Height;
                    // Unlike Width, a control without a parent falls back to its own height rather
                    // than to 0 as the 100% reference.
                    double oneHundredPercentValue = CreationInformation.Control.Parent?.ClientSize.Height ?? CreationInformation.Control.Height;

                    height = (int)resolveMagics(rawValue, autoValue, oneHundredPercentValue);
                }
                // extended creation information wins here!
                else if (CreationInformation.OwnHeightInPixel.HasValue)
                {
                    // An explicit pixel height from the creation information is used as is and
                    // bypasses the group and field sizing below.
                    height = CreationInformation.OwnHeightInPixel.Value;
                }
                else if (FieldDefinition is WebStyleFieldDefinitionStyleGroup wsfsg)
                {
                    if (wsfsg.ShowAsPopup)
                    {
                        // A popup group is always 28px, whatever its expansion state.
                        height = 28;
                    }
                    else
                    {
                        if (IsExpanded)
                        {
                            // An expanded group is its ExpandedHeight in rows plus 3.3 rows, e.g.
                            // 2 gives (2 + 3.3) * 30 = 159px.
                            double f = wsfsg.ExpandedHeight + 3.3;
                            // With TreatExpandedHeightAsPixel set, ExpandedHeight is used directly
                            // as pixels, without the 3.3-row addition.
                            height = (int)(wsfsg.TreatExpandedHeightAsPixel ? wsfsg.ExpandedHeight : f * 30);
                        }
                        else
                        {
                            // A collapsed group is a single 30px row.
                            height = 30;
                        }
                    }
                }
                else
                {
                    switch (HeightSizeType)
                    {
                        // This field's own height is part of the sum, because this case is only
                        // reached when its own type is Percentage.
                        case SizeType.Percentage:
                            {
                                // Each percentage field gets its share of the percentage heights:
                                // heights 2 and 1 give 66% and 33%.
                                double sum = Owner
                                    .Where(fd => fd.HeightSizeType == SizeType.Percentage).Sum(fd => (double)fd.FieldDefinition.Height);

                                // Heights are summed as they are, so fractional heights below 1
                                // still get their share.
                                height = (int)((double)FieldDefinition.Height / sum * 100.0);
                            }
                            break;
                        case SizeType.Absolute:
                        {
                            if (FieldDefinition.TreatHeightAsPixel)
                            {
                                // Pixel heights are truncated, so 45.9 becomes 45.
                                height = (int)FieldDefinition.Height;
                            }
                            else if (useRealControlHeightInSmallLabelAboveMode)
                            {
                                // The control's current height is used as is; this is checked only
                                // for fields whose height is not marked as pixels.
                                height = CreationInformation.Control.Height;
                            }
                            else
                            {
                                // Non-pixel heights are row counts of 30px each, so 2 gives 60px.
                                height = (int)(FieldDefinition.Height * 30);
                            }

                            break;
                        }
                        default:
                            // HeightSizeType as shown returns only Absolute or Percentage, so this
                            // branch is not reached.
                            throw new ArgumentOutOfRangeException();
                    }
                }

                return height;
            }
        }

        /// <summary>
        /// Taken straight from the creation information, and read only by the Absolute branch of
        /// Height for non-pixel heights.
        /// </summary>
        public bool useRealControlHeightInSmallLabelAboveMode => CreationInformation.UseRealControlHeightInSmallLabelAboveMode;

        private static double resolveMagics(double rawValue, double autoValue, double oneHunderedPercentValue)
        {
            // Width and Height both resolve through this one helper, so layout-mode values use the
            // same rules in both directions.
            return FieldCreationInformation.ResolveMagics(rawValue, autoValue, oneHunderedPercentValue);
        }

        /// <summary>
        /// Set by the constructor for style groups; a later change alters the height returned on
        /// the next read for non-popup groups.
        /// </summary>
        public bool IsExpanded { get; set; }

        public UIOptimizedFieldDefinitionCollection Owner { get; }

        public int YPaddingAddTop { get; set; }

        public WebStyleFieldDefinitionBase FieldDefinition { get; }

        public FieldCreationInformation CreationInformation { get; }
    }
}
