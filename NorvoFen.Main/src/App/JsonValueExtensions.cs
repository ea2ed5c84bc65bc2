using System;
using Newtonsoft.Json.Linq;

namespace NorvoFen.Main
{
    /// <summary>
    /// Reading values of JSON the preview's scripts send, where a value may be missing or of
    /// another type.
    /// </summary>
    internal static class JsonValueExtensions
    {
        /// <summary>The token's value as <typeparamref name="T"/>; the default when the token is missing, null or not convertible.</summary>
        public static T ValueLazy<T>(this JToken token, T defaultValue = default)
        {
            if (token == null || token.Type == JTokenType.Null || token.Type == JTokenType.Undefined)
            {
                return defaultValue;
            }

            try
            {
                return typeof(T) == typeof(object) && token is JValue value ? (T)value.Value : token.ToObject<T>();
            }
            catch (Exception x) when (x is FormatException || x is InvalidCastException || x is ArgumentException || x is Newtonsoft.Json.JsonException)
            {
                return defaultValue;
            }
        }
    }
}
