namespace EltaTor.Common.InMemoryCaching
{
   public class MemCacheManagerConfiguration
   {
      public const int DefaultObjectInCacheMaxLiveTimeSeconds = 5 * 60;

      public MemCacheManagerConfiguration()
      {
         IsEnabled = true;
         ObjectInCacheMaxLiveTimeSeconds = DefaultObjectInCacheMaxLiveTimeSeconds;
      }

      public bool IsEnabled { get; set; }

      /// <summary>
      /// After this many seconds an item counts as outdated and is no longer handed out.
      /// </summary>
      public int ObjectInCacheMaxLiveTimeSeconds { get; set; }
   }
}
