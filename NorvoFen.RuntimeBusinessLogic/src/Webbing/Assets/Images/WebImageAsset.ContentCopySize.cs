namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	using System.Collections.Generic;
	using System.Drawing;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

	public partial class WebImageAsset
	{
		private readonly Dictionary<OutputFlavor, Size> _contentCopyImageSizes = new Dictionary<OutputFlavor, Size>();

		/// <summary>
		/// Remembers the size of the image's content copy for an output flavor; <see cref="Size.Empty"/>
		/// forgets it (e.g. after the image was edited), with the reason in the log.
		/// </summary>
		public void SetContentCopyImageSizeInPixel(OutputFlavor flavor, Size size, string reason)
		{
			LogCentral.Current.Info($"Content copy image size of image asset {ID} ({flavor}) set to {size}: {reason}");
			if (size.IsEmpty)
			{
				_contentCopyImageSizes.Remove(flavor);
			}
			else
			{
				_contentCopyImageSizes[flavor] = size;
			}
		}
	}
}
