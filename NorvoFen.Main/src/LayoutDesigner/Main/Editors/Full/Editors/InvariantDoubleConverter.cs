/*
 * Parses and formats doubles for the property grid with the invariant culture, so a value is read
 * and written with a decimal point whatever the user's locale. Every FromString overload ignores
 * the culture, format info or radix it is given.
 */
using System;
using System.Globalization;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors
{
    public class InvariantDoubleConverter : ProducerBaseNumberConverter
    {
        internal override bool AllowHex
        {
            get
            {
                // Hex input is turned off because a double has no hex form here.
                return false;
            }
        }

        internal override Type TargetType
        {
            get
            {
                return typeof(double);
            }
        }

        internal override object FromString(string value, CultureInfo culture)
        {
            return double.Parse(value, CultureInfo.InvariantCulture);
        }

        internal override object FromString(string value, NumberFormatInfo formatInfo)
        {
            return double.Parse(value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        internal override object FromString(string value, int radix)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        internal override string ToString(object value, NumberFormatInfo formatInfo)
        {
            // The round-trip format "R" writes enough digits that parsing the text back gives the
            // same double, so 0.1 is stored as "0.1".
            return ((double)value).ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
