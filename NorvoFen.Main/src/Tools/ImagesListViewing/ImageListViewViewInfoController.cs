/*
 * Chooses, applies and persists the display mode of a thumbnail image list. RestoreViewInfo must
 * run first: it sets the key prefix, loads the stored settings, installs the details renderer and
 * then applies either the stored settings or a fallback preset. ApplyViewInfo and IsMode map the
 * three presets onto an ImageListViewInfo and back. Every apply pushes size, view and renderer
 * into the list control, refreshes the UI through IUpdateUI and saves the settings again under the
 * prefixed key.
 */
using Manina.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

using Newtonsoft.Json;
using System;
using Formatting = Newtonsoft.Json.Formatting;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Tools.ImagesListViewing {

#region class ImageListViewViewInfoController

  internal sealed class ImageListViewViewInfoController {

    #region Construction

    public ImageListViewViewInfoController( ThumbnailImageListControl listView, IUpdateUI control ) {
      this._listView = listView;
      this._control = control;
    }

    #endregion

    #region Local State and local work

    private readonly IUpdateUI _control;

    private readonly ThumbnailImageListControl _listView;

    #endregion

    /// <summary>
    /// Tracks which of the two renderer types is installed, so applyViewInfo replaces the renderer
    /// only when the details setting actually changes.
    /// </summary>
    private bool _isDetailsRenderer;

    private ImageListViewInfo _viewInfo;

    /// <summary>
    /// Creates a default lazily, so IsMode and applyViewInfo still get a value if RestoreViewInfo
    /// has not run or has just loaded nothing.
    /// </summary>
    private ImageListViewInfo viewInfo {
      get { return _viewInfo ?? (this._viewInfo = ImageListViewInfoHelper.CreateDefault( -1, -1 )); }
    }

    /// <summary>
    /// Set by RestoreViewInfo. A different prefix gives each caller its own stored settings under
    /// the same base key.
    /// </summary>
    private string _prefix;

    private void storeViewInfo() {
      PersistanceHelper.SaveValue( _prefix + "AssetManagementImagesForm.ViewInfo", ImageListViewInfoHelper.Serialize( viewInfo ) );
    }

    internal void RestoreViewInfo( string prefix = null, ViewInfoMode fallback = ViewInfoMode.Thumbnails ) {
      this._prefix = prefix ?? string.Empty;
      this._viewInfo = ImageListViewInfoHelper.Deserialize( PersistanceHelper.RestoreValue( _prefix + "AssetManagementImagesForm.ViewInfo" ) as string );

      // The renderer is always set to the details variant here, whatever was installed before.
      // This keeps _isDetailsRenderer true to the control, so the switch in applyViewInfo starts
      // from a known state.
      _listView.DoSetRenderer( new MyThumbnailsWithDetailsRenderer() );
      this._isDetailsRenderer = true;

      _control.PerformUpdateUI( null );

      // A null result from Deserialize, for example when nothing has been stored yet, falls back
      // to the requested preset, which is then applied and saved.
      if ( this._viewInfo == null ) {
        ApplyViewInfo( fallback );
      }
      else {
        applyViewInfo();
      }
    }

    public void ApplyViewInfo( ViewInfoMode mode ) {
      switch ( mode ) {
      case ViewInfoMode.Thumbnails:
        applyViewInfo( new ImageListViewInfo() {
          ViewMode = ImageListViewMode.Thumbnails,
          ThumbnailSize = new System.Drawing.Size( 200, 150 ),
          ShowDetailsOnThumbnails = false
        } );
        break;
      case ViewInfoMode.ThumbnailsDetails:
        applyViewInfo( new ImageListViewInfo() {
          ViewMode = ImageListViewMode.Thumbnails,
          ThumbnailSize = new System.Drawing.Size( 200, 150 ),
          ShowDetailsOnThumbnails = true
        } );
        break;
      // The List preset leaves ThumbnailSize at its default. applyViewInfo does not read the size,
      // or change the renderer, in Details view.
      case ViewInfoMode.List:
        applyViewInfo( new ImageListViewInfo() {
          ViewMode = ImageListViewMode.Details,
          ShowDetailsOnThumbnails = true
        } );
        break;
      default:
        throw new ArgumentOutOfRangeException( "mode" );
      }
    }

    /// <summary>
    /// Reverses the presets in ApplyViewInfo. The thumbnail modes are told apart only by view mode,
    /// width 200 and the details flag, so a stored size of another width matches neither thumbnail
    /// mode.
    /// </summary>
    public bool IsMode( ViewInfoMode mode ) {
      switch ( mode ) {
      case ViewInfoMode.Thumbnails:
        return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 200 && !viewInfo.ShowDetailsOnThumbnails;
      case ViewInfoMode.ThumbnailsDetails:
        return viewInfo.ViewMode == ImageListViewMode.Thumbnails && viewInfo.ThumbnailSize.Width == 200 && viewInfo.ShowDetailsOnThumbnails;
      case ViewInfoMode.List:
        return viewInfo.ViewMode == ImageListViewMode.Details;
      default:
        throw new ArgumentOutOfRangeException( "mode" );
      }
    }

    /// <summary>
    /// Replaces the current settings and applies them right away. Saving happens in the
    /// parameterless overload.
    /// </summary>
    private void applyViewInfo( ImageListViewInfo vi ) {
      this._viewInfo = vi;
      applyViewInfo();
    }

    private void applyViewInfo() {
      switch ( viewInfo.ViewMode ) {
      case ImageListViewMode.Thumbnails:
        this._listView.ThumbnailSize = viewInfo.ThumbnailSize;
        this._listView.View = View.Thumbnails;
        if ( viewInfo.ShowDetailsOnThumbnails ) {
          if ( !this._isDetailsRenderer ) {
            _listView.DoSetRenderer( new MyThumbnailsWithDetailsRenderer() );
            this._isDetailsRenderer = true;
          }
        }
        else {
          if ( this._isDetailsRenderer ) {
            _listView.DoSetRenderer( new MyThumbnailsRenderer() );
            this._isDetailsRenderer = false;
          }
        }
        break;
      case ImageListViewMode.Details:
        this._listView.View = View.Details;
        break;
      default:
        throw new ArgumentOutOfRangeException();
      }

      _control.PerformUpdateUI( null );

      // Saving after every apply means the last chosen mode, or a freshly restored one, is always
      // what gets stored.
      storeViewInfo();
    }

  }

#endregion

#region class MyThumbnailsRenderer

  public class MyThumbnailsRenderer : NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList.MyThumbnailsRenderer {

    #region Construction

    /// <summary>
    /// Differs from MyThumbnailsWithDetailsRenderer only in the two flags passed to the shared base
    /// renderer.
    /// </summary>
    public MyThumbnailsRenderer() : base( false, false ) {}

    #endregion

  }

#endregion

#region class MyThumbnailsWithDetailsRenderer

  public class MyThumbnailsWithDetailsRenderer : NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList.MyThumbnailsRenderer {

    #region Construction

    public MyThumbnailsWithDetailsRenderer() : base( true, true ) {}

    #endregion

  }

#endregion

#region class ImageListViewInfo

  /// <summary>
  /// Holds the settings that are serialized and stored by the controller. ViewMode selects
  /// thumbnails or details; the other two properties apply only in thumbnail view.
  /// </summary>
  internal class ImageListViewInfo {
    public System.Drawing.Size ThumbnailSize { get; set; }

    public ImageListViewMode ViewMode { get; set; }

    public bool ShowDetailsOnThumbnails { get; set; }

  }

#endregion
}
