/*
 * Turns loosely typed values into bool, int, long, decimal, double, DateTime, enum or string,
 * returning a caller-given fallback instead of throwing. The short overloads of each target type
 * funnel into one full overload. That overload first checks isEmpty, then takes values already of
 * the target type or non-string IConvertibles through Convert, and parses strings last. Without a
 * provider the invariant culture is used.
 */
namespace EltaTor.Common
{
   using System;
   using System.Globalization;

   /// <summary>
   /// Tolerant conversions of loosely typed values (settings, attribute values, grid cells).
   /// A value that is null, DBNull, empty or does not convert gives the fallback.
   /// </summary>
   public static class ConvertHelper
   {
      public static bool ToBoolean(this object o)
      {
         return ToBoolean(o, false);
      }

      public static bool ToBoolean(this object o, IFormatProvider provider)
      {
         return ToBoolean(o, false, provider);
      }

      public static bool ToBoolean(this object o, bool fallBackTo)
      {
         return ToBoolean(o, fallBackTo, CultureInfo.InvariantCulture);
      }

      public static bool ToBoolean(this object o, bool fallBackTo, IFormatProvider provider)
      {
         if (isEmpty(o))
         {
            return fallBackTo;
         }

         if (o is bool b)
         {
            return b;
         }

         // Non-bool values are compared as text, so an int 1 or a string "0.5" both reach the
         // decimal check below and give true.
         var s = Convert.ToString(o, provider).Trim();

         // Words are matched case-insensitively after trimming, e.g. " Yes " gives true and "NEIN"
         // gives false.
         switch (s.ToLowerInvariant())
         {
            case "true":
            case "yes":
            case "on":
            case "ja":
               return true;
            case "false":
            case "no":
            case "off":
            case "nein":
               return false;
         }

         if (decimal.TryParse(s, NumberStyles.Number, provider, out var d))
         {
            return d != 0;
         }

         return fallBackTo;
      }

      public static int ToInt32(this object o)
      {
         return ToInt32(o, 0);
      }

      public static int ToInt32(this object o, int fallBackTo)
      {
         return ToInt32(o, fallBackTo, CultureInfo.InvariantCulture);
      }

      public static int ToInt32(this object o, IFormatProvider provider)
      {
         return ToInt32(o, 0, provider);
      }

      public static int ToInt32(this object o, int fallBackTo, IFormatProvider provider)
      {
         if (isEmpty(o))
         {
            return fallBackTo;
         }

         if (o is bool b)
         {
            return b ? 1 : 0;
         }

         if (o is Enum)
         {
            return Convert.ToInt32(o, provider);
         }

         // Strings are left to the parsing below; other convertible values go through Convert,
         // which rounds to the nearest even number instead of truncating: 12.7 gives 13, 12.5
         // gives 12, and a value beyond the int range returns the fallback.
         if (o is IConvertible && !(o is string))
         {
            try
            {
               return Convert.ToInt32(o, provider);
            }
            catch (Exception x) when (x is FormatException || x is InvalidCastException || x is OverflowException)
            {
               return fallBackTo;
            }
         }

         var s = Convert.ToString(o, provider).Trim();
         if (int.TryParse(s, NumberStyles.Integer, provider, out var i))
         {
            return i;
         }

         // e.g. "12.0" or "12,5".
         if (decimal.TryParse(s, NumberStyles.Number, provider, out var d) && d >= int.MinValue && d <= int.MaxValue)
         {
            // Strings, unlike the IConvertible path above, are cut toward zero: "12.7" gives 12
            // and "-12.7" gives -12; the range test before keeps the cast from overflowing.
            return (int)d;
         }

         return fallBackTo;
      }

      public static long ToInt64(this object o)
      {
         return ToInt64(o, 0L);
      }

      public static long ToInt64(this object o, long fallBackTo)
      {
         if (isEmpty(o))
         {
            return fallBackTo;
         }

         // Unlike ToInt32 there is no decimal step for strings: "12.0" gives the fallback, while a
         // double 12.0 converts to 12.
         if (o is IConvertible && !(o is string))
         {
            try
            {
               return Convert.ToInt64(o, CultureInfo.InvariantCulture);
            }
            catch (Exception x) when (x is FormatException || x is InvalidCastException || x is OverflowException)
            {
               return fallBackTo;
            }
         }

         return long.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var l)
            ? l
            : fallBackTo;
      }

      public static bool IsInteger(object o)
      {
         // Accepts whole numbers in the long range only, parsed invariantly; "12.0" and " " are
         // both false.
         return !isEmpty(o) && long.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _);
      }

      public static bool IsInt32(object o, IFormatProvider provider)
      {
         return !isEmpty(o) && int.TryParse(Convert.ToString(o, provider).Trim(), NumberStyles.Integer, provider, out _);
      }

      public static string ToString(object o)
      {
         return ToString(o, null);
      }

      /// <summary>
      /// Only null and DBNull give the fallback here; an empty or blank string is returned as it
      /// is, unlike the other conversions.
      /// </summary>
      public static string ToString(object o, string fallBackTo)
      {
         if (o == null || o is DBNull)
         {
            return fallBackTo;
         }

         return Convert.ToString(o, CultureInfo.InvariantCulture);
      }

      public static decimal ToDecimal(this object o)
      {
         return ToDecimal(o, 0m);
      }

      public static decimal ToDecimal(this object o, decimal fallBackTo)
      {
         return ToDecimal(o, CultureInfo.InvariantCulture, NumberStyles.Number, fallBackTo);
      }

      public static decimal ToDecimal(this object o, IFormatProvider provider, NumberStyles styles)
      {
         return ToDecimal(o, provider, styles, 0m);
      }

      public static decimal ToDecimal(this object o, IFormatProvider provider, NumberStyles styles, decimal fallBackTo)
      {
         if (isEmpty(o))
         {
            return fallBackTo;
         }

         // The styles apply only to strings; numbers and other convertibles ignore them.
         if (o is IConvertible && !(o is string))
         {
            try
            {
               return Convert.ToDecimal(o, provider);
            }
            catch (Exception x) when (x is FormatException || x is InvalidCastException || x is OverflowException)
            {
               return fallBackTo;
            }
         }

         return decimal.TryParse(Convert.ToString(o, provider).Trim(), styles, provider, out var d) ? d : fallBackTo;
      }

      public static double ToDouble(this object o)
      {
         // NumberStyles.Float allows no group separators, so with the invariant culture "1,000"
         // gives 0 rather than 1000.
         return ToDouble(o, CultureInfo.InvariantCulture, NumberStyles.Float, 0d);
      }

      public static double ToDouble(this object o, IFormatProvider provider, NumberStyles styles)
      {
         return ToDouble(o, provider, styles, 0d);
      }

      public static double ToDouble(this object o, IFormatProvider provider, NumberStyles styles, double fallBackTo)
      {
         if (isEmpty(o))
         {
            return fallBackTo;
         }

         if (o is IConvertible && !(o is string))
         {
            try
            {
               return Convert.ToDouble(o, provider);
            }
            catch (Exception x) when (x is FormatException || x is InvalidCastException || x is OverflowException)
            {
               return fallBackTo;
            }
         }

         return double.TryParse(Convert.ToString(o, provider).Trim(), styles, provider, out var d) ? d : fallBackTo;
      }

      public static DateTime ToDateTime(this object o)
      {
         return ToDateTime(o, DateTime.MinValue);
      }

      public static DateTime ToDateTime(this object o, DateTime fallBackTo)
      {
         return ToDateTime(o, fallBackTo, CultureInfo.InvariantCulture);
      }

      public static DateTime ToDateTime(this object o, IFormatProvider provider)
      {
         return ToDateTime(o, DateTime.MinValue, provider);
      }

      public static DateTime ToDateTime(this object o, DateTime fallBackTo, IFormatProvider provider)
      {
         if (isEmpty(o))
         {
            return fallBackTo;
         }

         // Only a DateTime passes through; anything else is formatted to text first and parsed
         // again.
         if (o is DateTime dt)
         {
            return dt;
         }

         var s = Convert.ToString(o, provider).Trim();
         // The given provider is tried first and the current culture second, so text written with
         // the machine's culture still parses when the provider's format does not match.
         if (DateTime.TryParse(s, provider, DateTimeStyles.None, out var result))
         {
            return result;
         }

         // Values stored with the current culture.
         return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out result) ? result : fallBackTo;
      }

      public static T ToEnum<T>(this object o, T fallBackTo) where T : struct
      {
         if (isEmpty(o))
         {
            return fallBackTo;
         }

         if (o is T t)
         {
            return t;
         }

         var s = Convert.ToString(o, CultureInfo.InvariantCulture).Trim();
         // Enum.TryParse ignores case and also accepts numbers, e.g. "red" for Red; a number that
         // names no member is kept only for enums marked with FlagsAttribute, where combinations
         // such as 3 are valid.
         if (Enum.TryParse(s, true, out T result) &&
            (Enum.IsDefined(typeof(T), result) || typeof(T).IsDefined(typeof(FlagsAttribute), false)))
         {
            return result;
         }

         return fallBackTo;
      }

      private static bool isEmpty(object o)
      {
         // Whitespace-only strings count as empty, so "  " gives the fallback everywhere except in
         // ToString.
         return o == null || o is DBNull || (o is string s && s.Trim().Length == 0);
      }
   }
}
