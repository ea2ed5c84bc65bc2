using System;
using System.ComponentModel;
using System.Reflection;

namespace NorvoFen.Main.App
{
    internal static class EnumDisabledExtensions
    {
        /// <summary>
        /// True for an enum value that is not to be offered for selection: its field is marked
        /// [Browsable(false)] or [Obsolete].
        /// </summary>
        public static bool IsDisabled(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
            if (field == null)
                return false;

            var browsable = field.GetCustomAttribute<BrowsableAttribute>();
            return browsable != null && !browsable.Browsable || field.IsDefined(typeof(ObsoleteAttribute), false);
        }
    }
}
