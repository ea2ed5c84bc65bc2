using System;

namespace LorriLin.ClientRuntime.Helper
{
    /// <summary>
    /// Provides static helper-methods for handle parsed YAML or PHP content (native or strings).
    /// </summary>
    static class ConvertHelper
    {
        /// <summary>
        /// Conversion function that results in true, if the object is of boolean type true or a type conversion result is true.
        /// </summary>
        /// <returns><c>true</c>, if the value converts to true, <c>false</c> otherwise.</returns>
        /// <param name="o">O.</param>
        public static bool ToBoolean(object o, bool defaultValue = false)
        {
            if (o == null || o == DBNull.Value)
            {
                return defaultValue;
            }

            if (o is bool)
            {
                return (bool)o;
            }

            string strValue = o.ToString().ToLowerInvariant();
            return strValue == "true" || strValue == "1" || strValue == "yes" || strValue == "ja" || strValue == "y" || strValue == "j";
        }

        public static int ToInt32(object o, int defaultValue = 0)
        {
            if (o == null || o == DBNull.Value)
            {
                return defaultValue;
            }

            if (o is int)
            {
                return (int)o;
            }

            return System.Convert.ToInt32(o);
        }
    }
}
