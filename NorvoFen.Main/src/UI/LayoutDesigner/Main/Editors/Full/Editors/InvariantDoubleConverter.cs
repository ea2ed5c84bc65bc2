using System;
using System.Globalization;


namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{

    /// <summary>
    /// This class is a <see cref="T:ProducerBaseNumberConverter" /> for the data type <c>Double</c>. 
    /// It overrides the abstract members of <see cref="T:ProducerBaseNumberConverter" /> to make it usable.
    /// </summary>
    public class InvariantDoubleConverter : ProducerBaseNumberConverter
    {

        /// <summary>Indicates that the numeric converter does not allow hex values.</summary>
        internal override bool AllowHex
        {
            get { return false; }
        }

        /// <summary>Returns the type of numeric data this does convert to and from: <c>Double</c>.</summary>
        internal override Type TargetType
        {
            get { return typeof(Double); }
        }


        internal override object FromString(string value, CultureInfo culture)
        {
			return Double.Parse(value, CultureInfo.InvariantCulture);
        }


        internal override object FromString(string value, NumberFormatInfo formatInfo)
        {
            return Double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }


        internal override object FromString(string value, int radix)
        {
			return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }


        internal override string ToString(object value, NumberFormatInfo formatInfo)
        {
        	return ((Double)value).ToString("R", CultureInfo.InvariantCulture);
        }

    }

}
