/*
 * Converts opacity values for the property grid to and from percentage text such as '50%'.
 * Incoming strings lose their trailing percent signs, are parsed as integers and are clamped to
 * the minimum and maximum of the matching layout configuration item. IsValid applies the same
 * bounds. getMinMaxPercentages reads the bounds on each call, so they follow whichever item the
 * property descriptor's unique ID attribute points to.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using EltaTor.Common;
using NorvoFen.RuntimeBusinessLogic;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    public class ProducerOpacityConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof (System.String);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof (System.String))
                return true;

            if (sourceType == typeof (System.Int32))
                return true;

            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
        {
            // Only integers get the percent suffix here; anything else, strings included, goes to
            // the base converter.
            if (destinationType == typeof (System.String))
            {
                if (value is System.Int32)
                {
                    int intValue = (int) value;
                    return string.Format("{0}%", intValue);
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            switch (value)
            {
                case null:
                    return null;

                case string s:
                {
                    string converted = s.TrimEnd('%');

                    if (ConvertHelper.IsInt32(converted, CultureInfo.InvariantCulture))
                    {
                        getMinMaxPercentages(context, out int min, out int max);

                        int intValue = ConvertHelper.ToInt32(converted, CultureInfo.InvariantCulture);

                        // With bounds 0 and 100, '150%' becomes '100%' and '-5' becomes '0%'.
                        if (intValue < min) intValue = min;
                        if (intValue > max) intValue = max;

                        return string.Format("{0}%", intValue);
                    }

                    // Text that isn't an integer, such as 'abc', falls back to the minimum instead
                    // of failing.
                    getMinMaxPercentages(context, out int min2, out int max2);
                    return string.Format("{0}%", min2);
                }
            }

            // Integer values are formatted as they are, without clamping to the item's bounds.
            if (value is System.Int32 intValue2)
                return string.Format("{0}%", intValue2);

            return base.ConvertFrom(context, culture, value);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // NO, FALSE IS CORRECT
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool IsValid(ITypeDescriptorContext context, Object value)
        {
            if (!(value is string s))
                return false;

            // Only strings ending in '%' can be valid, so a bare '50' is rejected here although
            // ConvertFrom accepts it.
            if (s.EndsWith("%"))
            {
                int intNumber = ConvertHelper.ToInt32(s.TrimEnd('%'));

                getMinMaxPercentages(context, out int min2, out int max2);

                return (intNumber >= min2) && (intNumber <= max2);
            }

            return false;
        }
        
        private void getMinMaxPercentages(ITypeDescriptorContext context, out int min, out int max)
        {
            BaseLayoutConfigurationDesignerGridProvider instance = (BaseLayoutConfigurationDesignerGridProvider) context.Instance;
            LayoutConfigurationItemUniqueIDAttribute attr = LayoutConfigurationItemUniqueIDAttribute.GetAttribute(context.PropertyDescriptor?.Attributes);
            LayoutConfigurationItem item = instance.GetItemByUniqueID(attr.UniqueID);

            // Percent signs are stripped from the item's stored bounds, and 0 and 100 are passed
            // as the fallback values for the conversions.
            min = ConvertHelper.ToInt32(item.MinValue.TrimEnd('%'), 0);
            max = ConvertHelper.ToInt32(item.MaxValue.TrimEnd('%'), 100);
        }
    }
}
