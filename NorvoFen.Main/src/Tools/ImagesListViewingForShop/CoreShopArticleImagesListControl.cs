/*
 * Shows the images of one shop article in the drag-enabled thumbnail list. Reload orders the
 * article's image models by OrderPosition and builds an ItemWrapper for each one, combining model,
 * view model and image asset. Images with no found asset are dropped, and each remaining wrapper
 * is placed in the Tag of a list item. Because ItemWrapper implements IOrderPosition, the base
 * control's reordering can write positions back to the image models through those tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using Manina.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.Main.Shop;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.Main.Tools.ImagesListViewing;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using ZetaAsync;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBase.Model;

namespace NorvoFen.Main.Tools.ImagesListViewingForShop {
#region class CoreShopArticleImagesListControl

  public class CoreShopArticleImagesListControl : ExternalDragEnabledListControl {

    public ShopArticleModel SelectedArticle { get; set; }

    /// <summary>
    /// Refreshes an existing item from a wrapper, setting the same fields as
    /// addImageAssetToListViewSimple but leaving the asset's commit state untouched.
    /// </summary>
    public static void UpdateImageAssetToListViewSimple( ImageListViewItem item, ItemWrapper itemWrapper ) {
      item.FileName = itemWrapper.ImageAsset.GetFilePath( ImageFileVersion1.Scaled200x200 );
      item.Tag = itemWrapper;
      item.Text = itemWrapper.ImageAsset.GetVisualOutputFileNameWithoutPrefix( ImageFileVersion3.Original );
    }

#region class ItemWrapper

    /// <summary>
    /// Forwards order-position reads and writes to ImageModel. Storing runs inside
    /// ShopStoreHelper.ProtectStore.
    /// </summary>
    public sealed class ItemWrapper : ZetaAsync.IOrderPosition {
      #region Properties

      public ShopArticleImageModel ImageModel { get; set; }

      public ShopArticleImageViewModel ImageViewModel { get; set; }

      public WebImageAsset ImageAsset { get; set; }

      #endregion

      int ZetaAsync.IOrderPosition.OrderPosition {
        get { return ImageModel.OrderPosition; }
        set { ImageModel.OrderPosition = value; }
      }

      void ZetaAsync.IOrderPosition.StoreOrderPosition( ZetaAsync.OrderPositionStoreInformation storeInformation ) {
        ShopStoreHelper.ProtectStore( () => ImageModel.StoreOrderPosition( storeInformation ) );
      }
    }

#endregion

    public void Reload( ShopArticleModel shopArticle ) {
      // Calls made while a reload is running, for example from handlers of the selection-changed
      // event raised at the end, are ignored rather than starting a nested reload.
      if ( !this._insideReload ) {
        this._insideReload = true;
        try {
          this.SelectedArticle = shopArticle;
          this.OnNeedCommit( EventArgs.Empty );
          var images = shopArticle?.Images;
          // A null article, or one with no images, empties the list but still raises selection
          // changed.
          if ( images == null || images.None() ) {
            Items.Clear();
          }
          else {
            var instanceWebProject = MainHost.Instance.ShopContext;
            addImageAssetsToListView(
              images
                .OrderBy( i => i.OrderPosition )
                .Select( image => new ItemWrapper() {
                  ImageModel = image,
                  ImageViewModel = image.ToViewModel( instanceWebProject ),
                  ImageAsset = instanceWebProject.Project.AssetManager.GetImageAssetByObjectIDLazy( image.ImageOid )
                } )
                .Where( ( a => a.ImageAsset != null ) )
              );
          }
          this.OnSelectionChanged( EventArgs.Empty );
        }
        finally {
          this._insideReload = false;
        }
      }
    }

    private bool _insideReload;

    protected void OnNeedCommit( EventArgs args ) {
    }

    /// <summary>
    /// All existing items are replaced in one AddRange call through MyImageListViewItemAdaptor.
    /// </summary>
    private void addImageAssetsToListView( IEnumerable<ItemWrapper> assets ) {
      Items.Clear();
      if ( assets != null ) {
        Items.AddRange( assets.Select( addImageAssetToListViewSimple ).ToArray(), new MyImageListViewItemAdaptor( this ) );
      }

      this.Refresh();
    }

    private static ImageListViewItem addImageAssetToListViewSimple( ItemWrapper wrapper ) {
      var asset = wrapper.ImageAsset;
      var item = new ImageListViewItem( asset.GetFilePath( ImageFileVersion1.Scaled200x200 ) );
      // Each asset is marked Unchanged as its item is created.
      asset.CommitState = CommitState.Unchanged;
      item.FileName = asset.GetFilePath( ImageFileVersion1.Scaled200x200 );
      item.Tag = wrapper;
      item.Text = asset.GetVisualOutputFileNameWithoutPrefix( ImageFileVersion3.Original );
      return item;
    }
  }

#endregion

}
