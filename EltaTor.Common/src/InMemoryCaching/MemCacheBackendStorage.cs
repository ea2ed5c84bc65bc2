/*
 * Stores cached objects in a dictionary keyed by integer, with lookup, insert, remove and a sweep
 * that drops expired entries, writing each hit, miss, add and removal to Trace. Whether an item
 * has expired is decided by its holder's CheckIfRemove, using the lifetime in seconds that the
 * owner passed at construction reports at sweep time.
 */
namespace EltaTor.Common.InMemoryCaching
{
   using System;
   using System.Collections.Generic;
   using System.Diagnostics;
   using System.Linq;

   internal class MemCacheBackendStorage
   {
      private readonly MemCacheManager _owner;
      private readonly Dictionary<int, MemCacheItemHolder<Object>> _dataCache = new Dictionary<int, MemCacheItemHolder<object>>();

      public MemCacheBackendStorage(MemCacheManager owner)
      {
         _owner = owner;
      }

      public Int32 TotalItemsInCacheCount
      {
         get { return _dataCache.Count; }
      }

      public bool SupportsCleanupOldEntries
      {
         get { return true; }
      }

      public void InvalidateData()
      {
         _dataCache.Clear();
      }

      public bool GetData(Int32 key, out MemCacheItemHolder<object> result)
      {
         MemCacheItemHolder<Object> memCacheItemHolder;

         bool success = _dataCache.TryGetValue(key, out memCacheItemHolder);
         if (success)
         {
            result = memCacheItemHolder;
            Trace.WriteLine(String.Format("[MemCache] Cache HIT for item with key '{0}'.", key));
            return true;
         }

         // On a miss the out value is null, so callers must check the return value before using
         // result.
         result = null;
         Trace.WriteLine(String.Format("[MemCache] Cache MISS for item with key '{0}'.", key));
         return false;
      }

      public void SetData(Int32 key, MemCacheItemHolder<object> memCacheItemHolder)
      {
         // The indexer overwrites an existing holder for the same key instead of throwing, which
         // also resets that entry's age.
         _dataCache[key] = memCacheItemHolder;
         Trace.WriteLine(String.Format("[MemCache] Adding cache item with key '{0}'.", key));
      }

      public bool RemoveData(Int32 key)
      {
         bool success = _dataCache.Remove(key);
         Trace.WriteLine(success ? String.Format("[MemCache] Removed old cache item with key '{0}'.", key)
            : String.Format("[MemCache] Unable to remove old cache item with key '{0}'.", key));
         return success;
      }

      public int CleanupOldEntries()
      {
         int removedCount = 0;

         // Keys are copied into a list first because removing entries while enumerating Keys would
         // throw. Example: with a 60-second lifetime, an item created 61 seconds ago is selected.
         List<int> cacheItemsKeysToRemove = _dataCache.Keys
            .Select(key => new { key, dataItem = _dataCache[key] })
            .Where(b => b.dataItem.CheckIfRemove(_owner))
            .Select(b => b.key)
            .ToList();

         foreach (var key in cacheItemsKeysToRemove)
         {
            // A false result is only traced as a warning and is not counted in the returned total.
            if (_dataCache.Remove(key))
            {
               removedCount++;
               Trace.WriteLine(String.Format("[MemCache] Removed old cache item with key '{0}'.", key));
            }
            else
            {
               Trace.TraceWarning("[MemCache] UNABLE to remove old cache item with key '{0}'.", key);
            }
         }

         return removedCount;
      }
   }
}
