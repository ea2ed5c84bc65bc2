using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace NorvoFen.Main.AppHost
{
    /// <summary>
    /// Reads the values of the JSON objects the preview's and the dialogs' scripts send (numbers may
    /// come as numbers or as texts).
    /// </summary>
    public static class JObjectExtensions
    {
        /// <summary>The value as text; null when the object has no such value.</summary>
        public static string GetString(this JObject o, string name)
        {
            var token = o?[name];
            return token == null || token.Type == JTokenType.Null ? null : token.ToString();
        }

        /// <summary>The value as number; 0 when the object has no such value.</summary>
        public static int GetInt32(this JObject o, string name)
        {
            var text = o.GetString(name);
            return string.IsNullOrEmpty(text) ? 0 : int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>The value as yes/no; false when the object has no such value.</summary>
        public static bool GetBool(this JObject o, string name)
        {
            var text = o.GetString(name);
            return !string.IsNullOrEmpty(text) && bool.Parse(text);
        }

        /// <summary>The value as (long) number; 0 when the object has no such value.</summary>
        public static long GetInt64(this JObject o, string name)
        {
            var text = o.GetString(name);
            return string.IsNullOrEmpty(text) ? 0 : long.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>The array of numbers; an empty array when the object has no such value.</summary>
        public static int[] GetInt32Array(this JObject o, string name)
        {
            return o?[name] is JArray array
                ? array.Select(t => int.Parse(t.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture)).ToArray()
                : new int[0];
        }
    }
}
