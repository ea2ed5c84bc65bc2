/*
 * Caches values under string keys behind one lock, storing them in a MemCacheBackendStorage by the
 * key's hash code and keeping a hash-to-key map beside it. Until Initialize has run, or when
 * caching is disabled or the key is null, reads return the default and writes are ignored.
 * Initialize replaces the storage and clears the map, so it drops all cached items.
 */
namespace EltaTor.Common.InMemoryCaching
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   /// <summary>
   /// Process-wide cache of computed values, keyed by string. Items are handed out until they are
   /// older than <see cref="ObjectInCacheMaxLiveTimeSeconds"/> or the cache is invalidated.
   /// </summary>
   public class MemCacheManager
   {
      private readonly object _thisLock = new object();
      /// <summary>
      /// Lets a lookup tell its own key from another with the same hash: only the exact key stored
      /// last for a hash is found, so two colliding keys overwrite each other's slot.
      /// </summary>
      private readonly Dictionary<int, string> _keys = new Dictionary<int, string>();
      private MemCacheBackendStorage _storage;
      private MemCacheManagerConfiguration _configuration;

      public int ObjectInCacheMaxLiveTimeSeconds
      {
         get { return _configuration.ObjectInCacheMaxLiveTimeSeconds; }
      }

      public void Initialize(MemCacheManagerConfiguration configuration)
      {
         lock (_thisLock)
         {
            _configuration = configuration ?? new MemCacheManagerConfiguration();
            _storage = new MemCacheBackendStorage(this);
            _keys.Clear();
         }
      }

      /// <summary>
      /// The cached value, or <paramref name="defaultValue"/> when there is none or it is outdated.
      /// </summary>
      public object GetData(string key, object defaultValue)
      {
         if (!wantCache(key))
         {
            return defaultValue;
         }

         lock (_thisLock)
         {
            var hash = key.GetHashCode();
            if (_storage.GetData(hash, out var holder) && _keys.TryGetValue(hash, out var storedKey) && storedKey == key)
            {
               // An item that CheckIfRemove rejects is removed from both storage and map, and the
               // default is returned.
               if (!holder.CheckIfRemove(this))
               {
                  return holder.Item;
               }

               _storage.RemoveData(hash);
               _keys.Remove(hash);
            }

            return defaultValue;
         }
      }

      public void SetData(string key, object value)
      {
         if (!wantCache(key))
         {
            return;
         }

         lock (_thisLock)
         {
            // When the storage has dropped old entries, hashes it no longer holds are removed from
            // the map so that both stay in step.
            if (_storage.SupportsCleanupOldEntries && _storage.CleanupOldEntries() > 0)
            {
               foreach (var hash in _keys.Keys.ToList())
               {
                  if (!_storage.GetData(hash, out _))
                  {
                     _keys.Remove(hash);
                  }
               }
            }

            var h = key.GetHashCode();
            _storage.SetData(h, new MemCacheItemHolder<object>(value));
            _keys[h] = key;
         }
      }

      /// <summary>
      /// Removes every item.
      /// </summary>
      public void InvalidateData()
      {
         InvalidateData(null);
      }

      /// <summary>
      /// Removes the items whose key <paramref name="removeKey"/> accepts; all items when it is null.
      /// </summary>
      public void InvalidateData(Func<string, bool> removeKey)
      {
         if (_storage == null)
         {
            return;
         }

         lock (_thisLock)
         {
            if (removeKey == null)
            {
               _storage.InvalidateData();
               _keys.Clear();
               return;
            }

            // Keys are copied with ToList before removal because the map cannot change while it is
            // enumerated; the filter sees the full key strings.
            foreach (var pair in _keys.Where(p => removeKey(p.Value)).ToList())
            {
               _storage.RemoveData(pair.Key);
               _keys.Remove(pair.Key);
            }
         }
      }

      private bool wantCache(string key)
      {
         // A null _storage means Initialize has not run yet.
         return _storage != null && _configuration.IsEnabled && key != null;
      }
   }
}
