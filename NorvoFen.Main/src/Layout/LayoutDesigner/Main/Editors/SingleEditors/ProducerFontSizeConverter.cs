/*
 * Normalizes font sizes that are typed or assigned in the property grid into an invariant-culture
 * number with an optional CSS unit. Strings and numbers both pass through
 * ensureValidFontSizeFormat. It trims the text, strips at most one recognized unit suffix, parses
 * the rest and rebuilds the text, and input that doesn't parse becomes an empty string. IsValid
 * checks separately through FontTools, and no list of standard values is offered.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;
using ZetaLongPaths;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    public sealed class ProducerFontSizeConverter : TypeConverter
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

            if (sourceType == typeof (System.Double))
                return true;

            if (sourceType == typeof (System.Single))
                return true;

            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object result = base.ConvertTo(context, culture, value, destinationType);
            return result;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            switch (value)
            {
                case null:
                    return null;

                case string s:
                    return ensureValidFontSizeFormat(s);

                case int _:
                case double _:
                case float _:
                    // Numbers are first written with the invariant culture so the decimal point
                    // matches the parser, e.g. 10.5 becomes '10.5' and stays unitless.
                    return ensureValidFontSizeFormat(Convert.ToString(value, CultureInfo.InvariantCulture));
            }

            return base.ConvertFrom(context, culture, value);
        }

        private string ensureValidFontSizeFormat(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return string.Empty;

            s = bgi(s);

            // Units are tried in descending string order and only the first matching suffix is
            // removed. The unit appended later keeps the casing from this list, not from the
            // input.
            var list = CssUnitHelper.AllowedCssUnits.OrderByDescending(i => i).ToList();
            
            string unit = string.Empty;

            foreach (string u in list)
            {
                if (!s.EndsWithNoCase(u))
                    continue;

                s = s.Substring(0, s.Length - u.Length);
                unit = u;
                break;
            }

            // Trimming again removes space or a trailing separator between number and unit: if
            // 'px' is allowed, '12. px' leaves '12. ', which becomes '12'.
            s = bgi(s);

            string result;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double fontSizeValue))
            {
                // The parsed double is reformatted, so '12.50' comes back as '12.5' followed by
                // the stripped unit.
                result = string.Format(CultureInfo.InvariantCulture, "{0}{1}", fontSizeValue, unit);
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            if (!(value is string s))
                return false;

            // An empty string counts as valid. Other text must be accepted by FontTools and must
            // also yield a non-empty parsed value.
            if (string.IsNullOrEmpty(s))
                return true;

            if (FontTools.IsValidFontSize(s.Trim(), out var parsedValue))
            {
                return !string.IsNullOrEmpty(parsedValue);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Null or whitespace input is returned unchanged; otherwise ' 14, ' becomes '14', because
        /// trailing dots and commas are cut between two trims.
        /// </summary>
        internal static string bgi(string i)
        {
            return string.IsNullOrWhiteSpace(i) 
                ? i 
                : i.Trim().TrimEnd(new[] {'.', ','}).Trim();
        }
    }
}
