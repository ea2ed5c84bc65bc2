namespace EltaTor.Common.InMemoryCaching
{
   using System;

   /// <summary>
   /// Memory cache holder for particular item.
   /// </summary>
   /// <typeparam name="T">Any CLR type</typeparam>
   public class MemCacheItemHolder<T>
   {
      private readonly DateTime _dateCreated;

      /// <summary>
      /// Create cache item for particular in-memory object.
      /// </summary>
      /// <param name="item">In-memory object to be stored in cache.</param>
      public MemCacheItemHolder(T item)
      {
         Item = item;
         _dateCreated = DateTime.Now;
      }

      public T Item { get; private set; }

      internal bool CheckIfRemove(MemCacheManager memCacheManager)
      {
         DateTime validTime = _dateCreated.AddSeconds(memCacheManager.ObjectInCacheMaxLiveTimeSeconds);
         return (validTime < DateTime.Now);
      }
   }
}
