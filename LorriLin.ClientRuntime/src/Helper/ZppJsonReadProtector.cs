using System;
using Newtonsoft.Json;

namespace LorriLin.ClientRuntime.Helper
{
    /// <summary>
    /// Okapselt Code, der einen Fehler beim Lesen von JSON-Dateien detailiertet macht,
    /// indem der sourcecode in der Exception hinterlegt wird,
    /// mitsamt der URL.
    /// </summary>
    internal static class ZppJsonReadProtector
    {
        /// <summary>
        /// Führt eine Action aus, die das Lesen vom JSON-Feldern umfasst
        /// </summary>
        /// <param name="url">Url des JSON IN-Endpunktes</param>
        /// <param name="json">Datensatz</param>
        /// <param name="actionToProtect">zu umschützende Action. Sollte das Lesen vom JSON-Text sein.</param>
        public static void Protect(Uri url, string json, Action actionToProtect)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(json))
                {
                    throw new Exception("JSON ist leer.")
                    {
                        Data =
                        {
                            ["url"] = url.ToString()
                        }
                    };
                }

                actionToProtect();
            }
            catch (JsonException jsonException)
            {
                throw new ZppJsonReadException(url, json, null, jsonException);
            }
            catch (Exception exception)
            {
                throw new ZppJsonReadException(url, json, null, exception);
            }
        }
    }
}
