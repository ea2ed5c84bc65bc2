namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendInfos
{
   internal static class BackendInfoWrapperExtensions
   {
      /// <summary>
      /// Prüft, ob zwischen den beiden Infos ein Unterschied in diesem Kontext besteht.
      /// </summary>
      /// <param name="before"></param>
      /// <param name="after"></param>
      /// <returns></returns>
      public static bool WasChanged(this BackendTabItemWrapper before, BackendTabItemWrapper after)
      {
         if (IsEmpty(before) && IsEmpty(after))
         {
            return false;
         }
         if (IsEmpty(before) || IsEmpty(after))
         {
            return true;
         }
         return before.Index != after.Index;
      }

      private static bool IsEmpty(this BackendTabItemWrapper one)
      {
         return one == null;
      }

      /// <summary>
      /// Prüft, ob die beiden einander gleich sind.
      /// </summary>
      /// <param name="one"></param>
      /// <param name="two"></param>
      /// <returns></returns>
      public static bool IsEqualTo(this BackendTabItemWrapper one, BackendTabItemWrapper two)
      {
         if (IsEmpty(one) && IsEmpty(two))
         {
            return true;
         }
         if (IsEmpty(one) || IsEmpty(two))
         {
            return false;
         }
         return one.Index == two.Index;
      }
   }
}
