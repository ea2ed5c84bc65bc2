using System;
using System.Linq;

namespace LorriLin.ClientRuntime.Helper
{
    /// <summary>
    /// Extern helpers für string
    /// </summary>
    internal static class ZppStringHelper
    {
        /// <summary>
        /// Liefert (min.) die ersten eine Anzahl Zeilen eines Texte.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="lineCount"></param>
        /// <returns>Neuer Text</returns>
        public static string GetFirstLines(string text, int lineCount)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;

            var linesArray = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            if (linesArray.Length > lineCount)
            {
                var newText = string.Join(Environment.NewLine, linesArray.Take(lineCount));
                return newText + Environment.NewLine + "…";
            }
            
            return text;
        }
    }
}
