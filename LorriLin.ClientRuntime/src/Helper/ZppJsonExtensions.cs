using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorriLin.ClientRuntime.Helper
{
    /// <summary>
    /// Helper: JSON wird in einen schönen String umgewandelt.
    /// </summary>
    internal static class ZppJsonExtensions
    {
        /// <summary>
        /// Liefert einen schön formatierten JSON-String zurück.
        /// </summary>
        /// <param name="j">Das JSON-Objekt.</param>
        /// <returns>JSON-Satz als schöner JSON-String.</returns>
        public static string AsString(this JObject j)
        {
            if (j == null) return null;

            var stringBuilder = new StringBuilder();
            using (var sw = new StringWriter(stringBuilder))
            {
                using (var jsonWriter = new JsonTextWriter(sw))
                {
                    jsonWriter.Formatting = Formatting.Indented;
                    jsonWriter.Indentation = 4;
                    j.WriteTo(jsonWriter);
                }
            }

            return stringBuilder.ToString();
        }
    }
}
