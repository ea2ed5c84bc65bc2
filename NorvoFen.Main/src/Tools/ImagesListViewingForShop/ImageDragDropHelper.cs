/*
 * Checks whether a drag carries file paths and extracts the image paths from it, using
 * ProducerImageHelper.IsProcessableImageFilePath as the filter.
 */
using System.Linq;
using System.Windows.Forms;

namespace NorvoFen.Main.Tools.ImagesListViewingForShop {
#region class ImageDragDropHelper

  public static class ImageDragDropHelper {

    /// <summary>
    /// Test if some files may have been dropped over the drag/drop area.
    /// </summary>
    public static bool IsValidForDrop( DragEventArgs e ) {
      if ( e.Data.GetDataPresent( DataFormats.FileDrop ) ) {
        var filePaths = ( string[] )e.Data.GetData( DataFormats.FileDrop, false );
        // A FileDrop entry with a null array still counts as valid. Otherwise at least one path
        // must be a processable image.
        return filePaths == null || filePaths.Any( RuntimeBase.Images.ProducerImageHelper.IsProcessableImageFilePath );
      }
      return false;
    }

    /// <summary>
    /// Get the dropped files.
    /// </summary>
    public static string[] GetFiles( DragEventArgs e ) {
      if ( IsValidForDrop( e ) ) {
        string[] filePaths = ( string[] )e.Data.GetData( DataFormats.FileDrop, false );
        if ( filePaths == null || filePaths.Length == 0 )
          return null;
        filePaths = filePaths.Where( RuntimeBase.Images.ProducerImageHelper.IsProcessableImageFilePath ).ToArray();
        // Returns null instead of an empty array when no path passes the filter, so callers need
        // only a null check.
        return filePaths.Length == 0 ? null : filePaths;
      }
      return null;
    }
  }

#endregion

}
