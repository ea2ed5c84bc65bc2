/*
 * Shows the image assets of one project category as a thumbnail list. Reload stores the category
 * and raises NeedCommit so subscribers can save pending changes. It then rebuilds the items from
 * the project's asset manager, or clears them when the category is null. Each item keeps its asset
 * in Tag and the asset's preview path as FileName, which the SVG-aware adaptor uses as the
 * thumbnail key. RemoveFromView also raises NeedCommit first, and then drops the items whose asset
 * IDs are listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using Manina.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Model;

namespace NorvoFen.Main.Tools.ImagesListViewing
{
    public class CoreImageAssetListControl : ThumbnailImageListControl
    {
        #region Low Level Methods

        public WebAssetCategory SelectedAssetCategory { get; set; }

        /// <summary>
        /// Updates an existing item in place from its asset, without creating a new adaptor. It
        /// sets the same path, Tag and text that convertImageAssetToImageListViewItem sets, then
        /// refreshes the Name column.
        /// </summary>
        public static void UpdateImageAssetToListViewSimple(ImageListViewItem item, WebImageAssetBase asset)
        {
            item.FileName = asset.GetFilePath(ImageFileVersion1.Preview);
            item.Tag = asset;
            item.Text = asset.GetVisualOutputFileNameWithoutPrefix(ImageFileVersion3.Preview);

            item.UpdateImageAssetSubItems();
        }

        #endregion

        #region High Level Methods
        /// <summary>
        /// Adds items to the image view
        /// </summary>
        ///  <param name="imageAssetCategory">image asset category</param>
        public void Reload(WebAssetCategory imageAssetCategory)
        {
            // Guards against re-entry: a Reload started from a NeedCommit or SelectionChanged
            // handler during a reload returns without doing anything.
            if (!_insideReload)
            {
                _insideReload = true;
                try
                {
                    this.SelectedAssetCategory = imageAssetCategory;

                    // Raised before the items change, so handlers still see the old list and the
                    // old assets.
                    OnNeedCommit(EventArgs.Empty); // here services need to update images now

                    if (this.SelectedAssetCategory == null)
                    {
                        this.Items.Clear();
                    }
                    else
                    {
                        var assets = MainHost.Instance.Project.AssetManager.GetImageAssetsByCategoryID(this.SelectedAssetCategory.ID);
                        addImageAssetsToListView(assets);
                    }
                    // Raised in both branches, so listeners also learn when the list was emptied
                    // because of a null category.
                    OnSelectionChanged(EventArgs.Empty);
                }
                finally
                {
                    // Resetting the flag in finally keeps an exception from blocking every later
                    // Reload.
                    _insideReload = false;
                }
            }
        }

        public event EventHandler NeedCommit;


        private Boolean _insideReload;

        protected virtual void OnNeedCommit(EventArgs args)
        {
            NeedCommit?.Invoke(this, args);
        }

        private void addImageAssetsToListView(IEnumerable<WebImageAsset> assets)
        {
            // Clearing first makes each load replace the list instead of appending; a null asset
            // sequence leaves the list empty.
            this.Items.Clear();

            if (assets != null)
            {
                var items = assets
                    .Select(convertImageAssetToImageListViewItem)
                    .ToArray();

                // One adaptor instance serves every item added in this batch.
                this.Items.AddRange(items, new MyImageListViewItemAdaptor(this));

                // Runs after AddRange because it reads each item's Tag, which must be a
                // WebImageAsset.
                this.Items.ForEach(item => item.UpdateImageAssetSubItems());
            }

            Refresh();
        }

        private static ImageListViewItem convertImageAssetToImageListViewItem(WebImageAsset asset)
        {
            var result = new ImageListViewItem(asset.GetFilePath(ImageFileVersion1.Preview));
            {
                // Converting an asset also sets its CommitState to Added, so every reload marks
                // every loaded asset this way.
                asset.CommitState = CommitState.Added;
            }

            result.FileName = asset.GetFilePath(ImageFileVersion1.Preview);
            result.Tag = asset;
            result.Text = asset.GetVisualOutputFileNameWithoutPrefix(ImageFileVersion3.Preview);

            return result;
        }
        
        public void RemoveFromView(List<Int32> imageIDsToRemove)
        {
            OnNeedCommit(EventArgs.Empty);

            this.SuspendLayout();
            try
            {
                var itemsToRemove = new List<ImageListViewItem>();
                // Every item's Tag must be a WebAsset. Matches are collected into a separate list
                // first, because removing items while enumerating this.Items would break the
                // enumeration.
                itemsToRemove.AddRange(this.Items.Where(item => item != null && imageIDsToRemove.Contains(((WebAsset)item.Tag).ID)));

                // now that this.Items is no longer enumerated, it's time to remove the items ...
                itemsToRemove.ForEach(item => this.Items.Remove(item));
            }
            finally
            {
                // The list is refreshed in finally, so it is also redrawn if the removal throws.
                Refresh();

                this.ResumeLayout();
            }
        }

        #endregion
    }
}
