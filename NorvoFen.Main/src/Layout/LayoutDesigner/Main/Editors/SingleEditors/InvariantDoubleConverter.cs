/*
 * Parses and formats double values for the property grid in the invariant culture, whatever
 * culture or format info is passed in, so "1.5" reads and writes the same on every system. Hex
 * input is refused.
 */
using System;
using System.Globalization;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    public class InvariantDoubleConverter : ProducerBaseNumberConverter
    {
        internal override bool AllowHex => false;

        internal override Type TargetType
        {
            get { return typeof (double); }
        }

        internal override object FromString(string value, CultureInfo culture)
        {
            return double.Parse(value, CultureInfo.InvariantCulture);
        }

        internal override object FromString(string value, NumberFormatInfo formatInfo)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        internal override object FromString(string value, int radix)
        {
            // The radix is ignored; the text is always read as an invariant decimal number.
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        internal override string ToString(object value, NumberFormatInfo formatInfo)
        {
            // "R" formats with enough digits that parsing the text back gives the same double.
            return ((double) value).ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
