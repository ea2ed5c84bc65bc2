/*
 * Extends the image list item with two free-form strings, Details and Tooltip, that travel with
 * each item.
 */
using Manina.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
   public class MyImageListViewItem : ImageListViewItem
   {
      // ----- ----- Additional Properties ----- -----

      public string Details { get; set; }
      public string Tooltip { get; set; }

      // ----- ----- Constructor ----- -----

      public MyImageListViewItem()
      {
      }
   }
}
