namespace EltaTor.Common.InMemoryCaching
{
   using System;
   using System.Globalization;
   using System.Linq;

   public static class MemCacheHelper
   {
      /// <summary>
      /// Builds one cache key from its parts, e.g. ("handleCanUI", "edit", 12) gives "handleCanUI#edit#12".
      /// </summary>
      public static string MakeKey(params object[] parts)
      {
         return string.Join("#", (parts ?? new object[0]).Select(p => Convert.ToString(p, CultureInfo.InvariantCulture) ?? string.Empty));
      }
   }
}
