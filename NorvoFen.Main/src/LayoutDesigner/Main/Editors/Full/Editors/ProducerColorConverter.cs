/*
 * Type converter for color properties held as HTML color strings: Color values are written out as
 * HTML text, strings pass through unchanged, and IsValid checks a string by parsing it back to a
 * color. No standard value list is offered, so the grid shows a free text field.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EltaTor.Common;
using NorvoFen.ImageEditing.Core.Helper;

namespace NorvoFen.Main.Layout.LayoutDesigner.ColorSelection
{
    public class ProducerColorConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }

            if (destinationType == typeof(Color))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            if (sourceType == typeof(Color))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// A Color going to string is handled here through the HTML helper, and a Color or HTML string
        /// going to Color is handled here too; every other value or destination goes to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is Color)
                {
                    var color = (Color)value;

                    var htmlText = ImageEditingColorHelper.ConvertColorToHtmlColor(color);

                    return htmlText;
                }

                return base.ConvertTo(context, culture, value, destinationType);
            }

            if (destinationType == typeof(Color))
            {
                if (value is Color)
                {
                    return value;
                }

                if (value is string)
                {
                    var parsed = ImageEditingColorHelper.ConvertHtmlColorToColor((string)value);
                    if (parsed.HasValue)
                    {
                        return parsed.Value;
                    }
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// A null value gives null, and a string is returned as is without parsing; checking the
        /// text is left to IsValid.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
            {
                return null;
            }

            if (value is string)
            {
                var text = (string)value;

                return text;
            }

            if (value is Color)
            {
                return ImageEditingColorHelper.ConvertColorToHtmlColor((Color)value);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// A string is valid only if the helper parses it to a color; text it cannot parse returns
        /// false.
        /// </summary>
        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            if (value is string)
            {
                var color = ImageEditingColorHelper.ConvertHtmlColorToColor((string)value);
                return color.HasValue;
            }

            return base.IsValid(context, value);
        }
    }
}
