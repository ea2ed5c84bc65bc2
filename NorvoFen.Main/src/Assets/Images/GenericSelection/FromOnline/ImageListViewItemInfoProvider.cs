/*
 * Adapts one online image library definition to the item-info interface the image list view reads,
 * so a remote image can show extension, file size, pixel size and import date. Every property
 * except Tag reads straight through to the wrapped definition.
 */
using System;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using NorvoFen.Main.OnlineImageLibrary;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromOnline
{
    public class ImageListViewItemInfoProvider : IImageListViewItemInfoProvider
    {
        public OnlineImageLibraryImageDefinition ImageDefinition { get; }

        public ImageListViewItemInfoProvider(OnlineImageLibraryImageDefinition imageDefinition)
        {
            ImageDefinition = imageDefinition;
        }

        public object Tag { get; set; }
        public string FileExtension => ZlpPathHelper.GetExtension(ImageDefinition.FileName);
        public long FileSize => ImageDefinition.FileSize;
        public int PixelWidth => ImageDefinition.FullWidthPixel;
        public int PixelHeight => ImageDefinition.FullHeightPixel;
        public DateTime FileDate => ImageDefinition.DateImported;
    }
}
