using System;

namespace GarleVo.ClientRuntime.Helper
{
    internal static class PathExtensions
    {
        /// <summary>
        /// Concats an Uri and a relative path.
        /// </summary>
        public static Uri Combine(this Uri uri, string part)
        {
            if (string.IsNullOrEmpty(part)) return uri;

            var uriPart = uri.ToString().TrimEnd('/');
            part = part.TrimStart('/');

            return new Uri(uriPart + "/" + part);
        }
    }
}
