using System;
using System.ComponentModel;
using System.Globalization;


namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{

    /// <summary>
    /// Deriving from here with a valid signature, allows you to work on normal primitve numbers, just implement the abstract methods.
    /// <para/>For a silghtly different kind of converter see the <see cref="T:InvariantDoubleConverter" />
    /// </summary>
    public abstract class ProducerBaseNumberConverter : System.ComponentModel.TypeConverter
    {

        /// <summary>Indicates if hex values with prefix "&H" are allowed.</summary>
        internal virtual bool AllowHex
        {
            get { return true; }
        }


        /// <summary>Returns the type of numeric data to convert to and from.</summary>
        internal abstract System.Type TargetType { get; }


        internal abstract object FromString(string value, System.Globalization.CultureInfo culture);
        internal abstract object FromString(string value, System.Globalization.NumberFormatInfo formatInfo);
        internal abstract object FromString(string value, int radix);
        internal abstract string ToString(object value, System.Globalization.NumberFormatInfo formatInfo);


        /// <summary>Determines if the numeric converter can convert from the specified type.  Returns true for strings.</summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            else
            {
                return base.CanConvertFrom(context, sourceType);
            }
        }


        /// <summary>Determines if the numeric converter can convert to the specified type.  Returns true for numeric (primitive) types and the types the base converter supports.
        /// <para/>If this can convert to the given destination type, you can also use <see cref="M:ConvertTo" />
        /// </summary>
        public override bool CanConvertTo (ITypeDescriptorContext context, Type t)
        {
        	// If we cannot do this otherwise, we try it as primitive
            if (base.CanConvertTo(context, t) == false && t.IsPrimitive == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>Converts the given string into a number of the target type; note that the value is converted
        /// without respecting the provided format information, in order to properly handle hex values.</summary>
        /// <param name="context">Provides context for the property.</param>
        /// <param name="culture">Provides culture for the conversion.</param>
        /// <param name="value">The object being converted.</param>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
        	// We always use the invariant culture
        	culture = CultureInfo.InvariantCulture;

            if (value is string)
            {
                string s = ((string)value).Trim();

                try
                {
                    if (AllowHex == true && s[0] == '#')
                    {
                        return FromString(s.Substring(1), 16);
                    }
                    else if (AllowHex == true && (s.StartsWith("0x") || s.StartsWith("0X") || s.StartsWith("&h") || s.StartsWith("&H")))
                    {
                        return FromString(s.Substring(2), 16);
                    }
                    else
                    {
                        NumberFormatInfo formatInfo = (NumberFormatInfo)(culture.GetFormat(typeof(NumberFormatInfo)));
                        return FromString(s, formatInfo);
                    }
                }
                catch (Exception ex)
                {
                    throw FromStringError(s, ex);
                }
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>Converts the given value (a number of the target type) into a string or any other type where this is possible.</summary>
        /// <param name="context">Provides context for the property.</param>
        /// <param name="culture">Provides culture for the conversion.</param>
        /// <param name="value">The object to convert.</param>
        /// <param name="destinationType">The type to convert the object to.</param>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
        	// We always use the invariant culture
        	culture = CultureInfo.InvariantCulture;

            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }

            if (destinationType == typeof(string) && value != null && TargetType.IsInstanceOfType(value)) 
            {
                NumberFormatInfo formatInfo = (NumberFormatInfo)(culture.GetFormat(typeof(NumberFormatInfo)));
                return ToString(value, formatInfo);
            }
            
            if (destinationType.IsPrimitive)
            {
            	return Convert.ChangeType(value, destinationType, culture);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Generates an exception indicating the text being parsed could not be converted.
        /// </summary>
        internal virtual Exception FromStringError(string failedText, Exception innerException)
        {
            return new Exception(string.Format("ConvertInvalidPrimitive: {0}, {1}", failedText, TargetType.Name), innerException);
        }

    }


}
