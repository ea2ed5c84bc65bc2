using System;

namespace LorriLin.ClientRuntime.Helper
{
    /// <summary>
    /// Path helpers
    /// </summary>
    internal static class PathExtensions
    {
        /// <summary>
        /// Concats an Uri and a relative path.
        /// </summary>
        /// <param name="uri">The base uri</param>
        /// <param name="part">The relative path part.</param>
        /// <returns></returns>
        public static Uri Combine(this Uri uri, string part)
        {
            if (string.IsNullOrEmpty(part)) return uri;

            var uriPart = uri.ToString();

            uriPart = uriPart.TrimEnd('/');
            part = part.TrimStart('/');

            return new Uri(uriPart + "/" + part);
        }
    }
}
