/*
 * Prepares page-header selection items: HeaderItemInfo carries per-item title, description and
 * image data, and AssignNewImage swaps an item's asset and rebuilds its thumbnail by fitting it to
 * the selection control's content image size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.Html;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.PageHeader.SelectionNew
{
	internal static class HeaderImageThumbnailScaleHelper
	{
		public static Image ScaleImage(Image image, bool useEmbeddedColorManagement)
		{
			// scale to panel size
			Size topSelectionSize = CombinedTopSelectionSelectionControl.GetContentImageDimensions();

			// Scales and crops to the width and height just read, keeping interpolation quality;
			// no usage callback is passed.
			Image scaled =
				ProducerImageScaler.ScaleAndCropImageBoundingBox(image,
					topSelectionSize.Width,
					topSelectionSize.Height,
					conserveInterpolationQuality: true,
					useEmbeddedColorManagement: useEmbeddedColorManagement,
					funcUsageInformation: null)!;

			return scaled;
		}
	}

	public class HeaderItemInfo : BaseHeaderItemInfo
	{
		public HeaderItemInfo() : base()
		{
		}

		public string? TitleAlign { get; set; }

		public string? TitleLevel { get; set; }

		public string? TitleColor { get; set; }

		public string? Description { get; set; }

		public string? ImageOid { get; set; }

		public string? ImageClickUrl { get; set; }
		public string? ImageClickTarget { get; set; }
		public bool ImageClickNoFollow { get; set; }

		public WebImageAsset? ImageAsset { get; set; }

		/// <summary>
		/// Title when it is non-empty, otherwise Description converted from HTML to plain text.
		/// </summary>
		public string? TitleOrDescription =>
			string.IsNullOrEmpty(Title) ? ProducerHtmlHelper.ConvertHtmlToPlainText(Description!) : Title;
	}

	internal static class HeaderItemInfoExtensions
	{
		public static void AssignNewImage(this HeaderItemInfo info, WebImageAsset? imageAsset)
		{
			if (info != null)
			{
				info.ImageAsset = imageAsset;
				info.ImageOid = imageAsset?.ObjectID;

				// The old thumbnail is disposed before being replaced, so passing a null asset
				// clears asset, object ID and thumbnail.
				info.ThumbnailImage.SafeDispose();
				info.ThumbnailImage = null;

				if (imageAsset != null)
				{
					Image image = imageAsset.GetImage(ImageFileVersion.Thumbnail);
					// The cast throws if the thumbnail version is not a Bitmap; the project's
					// colour-profile setting is passed through.
					Image scaledForUse = HeaderImageThumbnailScaleHelper.ScaleImage((Bitmap)image,
						imageAsset.WebProject.SettingsImages.LoadImagesWithColorProfile);

					info.ThumbnailImage = scaledForUse;

					// Only the scaled image is kept on the item, so the loaded source is released
					// here.
					image.SafeDispose();
				}
			}
		}
	}

	public class ItemsSelectControl : CombinedTopSelectionSelectionControl
	{
		public ItemsSelectControl()
		{
		}
	}
}
