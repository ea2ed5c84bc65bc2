/*
 * Holds images by string key and owns them: Clear disposes every stored image before emptying the
 * dictionary.
 */
using System.Collections.Generic;
using MoreLinq;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendPainters
{
    internal sealed class ImageCache
    {
        private readonly Dictionary<string, System.Drawing.Image> _cache = new();

        public void Clear()
        {
            _cache.ForEach(pair => pair.Value?.Dispose());
            _cache.Clear();
        }

        public System.Drawing.Image Get(string key)
        {
            if (!_cache.TryGetValue(key, out var result))
            {
                // A missing key yields null, the same as a stored null.
                return null;
            }

            return result;
        }

        public void Put(string key, System.Drawing.Image image)
        {
            // Replacing an existing key does not dispose the image it held.
            _cache[key] = image;
        }
    }
}
