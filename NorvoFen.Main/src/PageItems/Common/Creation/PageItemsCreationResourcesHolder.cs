/*
 * Loads the small white information image from resources on first access and returns that same
 * cached instance afterwards.
 */
using System.Drawing;

namespace NorvoFen.Main.PageItems.Common.Creation
{
   internal static class PageItemsCreationResourcesHolder
   {
      private static Image _i1;
      public static Image InformationSmallWhite
      {
         get { return _i1 ?? (_i1 = PageItemsCreationResources.information_small_white); }
      }
   }
}
