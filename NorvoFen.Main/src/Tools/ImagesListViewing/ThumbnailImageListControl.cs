/*
 * An image list control that sets up thumbnail rendering and columns on construction, restores
 * saved column widths, logs thumbnail cache errors and reorders items. The extra columns depend on
 * a global project attribute. Widths are stored as one comma-separated string, and
 * SaveColumnWidths must be called for changes to carry over. The move and order-position methods
 * work on Items in display order and refresh the control afterwards.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Manina.Windows.Forms;
using EltaTor.Tools.Storage;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Tools.ImagesListViewing {
#region class ThumbnailImageListControl

  public class ThumbnailImageListControl : NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList.AssetManagementImageList {

    #region Construction and Destruction

    public ThumbnailImageListControl() {
      // In the designer, all setup is skipped, including the project and storage lookups below.
      if ( DesignModeHelper.IsDesignMode )
        return;

      DoSetRenderer( new MyThumbnailsRenderer() );

      this.ThumbnailSize = DefaultThumbnailSize;
      this.View = Manina.Windows.Forms.View.Thumbnails;
      AutoRotateThumbnails = false;
      base.UseEmbeddedThumbnails = Manina.Windows.Forms.UseEmbeddedThumbnails.OnlyIfMissingRequestedSize;

      Columns.Add( ColumnType.Name, 300 );
      // Unless "use_simple_file_lists" is true, five more columns follow the Name column, so the
      // column count is either 1 or 6.
      if ( !EltaTor.Common.ConvertHelper.ToBoolean( MainHost.Instance.Project.AttributeManager.GetGlobalAttribute( "use_simple_file_lists", "", true, true ) ) ) {
        Columns.Add( ColumnType.FileSize, 95 );
        Columns.Add( ColumnType.DateModified, 130 );
        Columns.Add( ColumnType.Dimensions, 110 );
        Columns.Add( ColumnType.FileType, 95 );
        Columns.Add( new ImageListViewColumnHeader( ColumnType.AssociatedString, "Alt-Text", 100 ) );
      }

      var widthListObj = PersistanceHelper.RestoreValue( "ThumbnailImageListControl.ColumnWidths" );
      var widthList = widthListObj == null ? null : widthListObj.ToString().Trim();
      // Widths are matched to columns by position. Example: "320,0,abc" with six columns sets
      // column 0 to 320 and keeps the other defaults. Entries that convert to zero or less are
      // skipped, and entries beyond the column count are ignored.
      if ( widthList?.Length > 0 ) {
        var widths = widthList.Split( new[] {
          ','
        } );
        for ( int i = 0; i < widths.Length; ++i ) {
          if ( i < this.Columns.Count ) {
            var width = EltaTor.Common.ConvertHelper.ToInt32( widths[i] );
            if ( width > 0 ) {
              this.Columns[i].Width = width;
            }
          }
        }
      }
    }

    #endregion

    #region overrides

    protected override void OnCacheError( CacheErrorEventArgs e ) {
      base.OnCacheError( e );
      //there was an error adding a new entry to the thumbnail cache
      EltaTor.Logging.LogCentral.Current.Error( e.Error, "Error during image list view background processing. Item is „" + ( ( e.Item == null ) ? "NULL" : e.Item.FileName ) + "“." );
    }

    #endregion

    #region Persistance-Help

    /// <summary>
    /// Writes the widths of all columns in order, e.g. "300,95,130,110,95,100", and trims the
    /// trailing comma.
    /// </summary>
    public void SaveColumnWidths() {
      var sb = new StringBuilder();
      foreach ( var column in Columns ) {
        sb.Append( column.Width );
        sb.Append( ',' );
      }
      PersistanceHelper.SaveValue( "ThumbnailImageListControl.ColumnWidths", sb.ToString().Trim( ',' ) );
    }

    #endregion

    /// <summary>
    /// Walks items in display order and makes their order positions strictly increasing. Only items
    /// whose position does not exceed the running maximum are renumbered and stored. Example:
    /// positions 0, 5, 3, 3 become 0, 5, 6, 7. Each item's Tag must be an IOrderPosition.
    /// </summary>
    public void EnsureItemsOrderPositionsSet( ZetaAsync.OrderPositionStoreInformation information ) {
      this.SuspendLayout();
      try {
        var min = -1;
        for ( var i = 0; i < Items.Count; ++i ) {
          var item = Items[i];
          var slide = item.Tag as ZetaAsync.IOrderPosition;
          var current = slide.OrderPosition;
          if ( current > min )
            min = current;
          else {
            var nextPosition = min + 1;
            if ( slide.OrderPosition != nextPosition ) {
              slide.OrderPosition = nextPosition;
              slide.StoreOrderPosition( information );
            }
            min = nextPosition;
          }
        }
      }
      finally {
        this.Refresh();
        this.ResumeLayout();
      }
    }

    /// <summary>
    /// After the item is removed, the count has dropped by one. Moving the last item down gives
    /// newIndex equal to the old count, which exceeds the new count, so the item wraps to the
    /// front.
    /// </summary>
    public void MoveItemDownByOne( ImageListViewItem item ) {
      this.SuspendLayout();
      try {
        var oldIndex = item.Index;
        Items.RemoveAt( oldIndex );
        // zweite Verschiebung
        var newIndex = oldIndex + 1;
        if ( ( newIndex ) > Items.Count ) {
          Items.Insert( 0, item );
        }
        else {
          if ( ( newIndex ) == Items.Count ) {
            Items.Add( item );
          }
          else {
            Items.Insert( newIndex, item );
          }
        }
      }
      finally {
        this.Refresh();
        this.ResumeLayout();
      }
    }

    /// <summary>
    /// Moving the first item up gives -1, so the item wraps to the end of the list.
    /// </summary>
    public void MoveItemUpByOne( ImageListViewItem item ) {
      this.SuspendLayout();
      try {
        var oldIndex = item.Index;
        // erste Verschiebung
        Items.RemoveAt( oldIndex );
        // zweite Verschiebung
        var newIndex = oldIndex - 1;
        if ( ( newIndex ) < 0 ) {
          Items.Add( item );
        }
        else {
          Items.Insert( newIndex, item );
        }
      }
      finally {
        this.Refresh();
        this.ResumeLayout();
      }
    }

    public virtual void DoSetRenderer( NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList.MyDetailsListRenderer renderer ) {
      this.SetRenderer( renderer, true );
    }
  }

#endregion

}
