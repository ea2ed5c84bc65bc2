// Stand-in for MessagingToolkit.Barcode: the encoder the main program uses to put a page's address
// on the clipboard as a QR code; the symbol is made by QRCoder.
namespace MessagingToolkit.Barcode
{
	using System;
	using System.Drawing;
	using System.IO;
	using QRCoder;

	public enum BarcodeFormat
	{
		QRCode
	}

	public class BarcodeEncoder
	{
		/// <summary>Pixels per module of the symbol.</summary>
		public int PixelsPerModule { get; set; } = 10;

		public Image Encode(BarcodeFormat format, string content)
		{
			if (format != BarcodeFormat.QRCode)
			{
				throw new NotSupportedException(format.ToString());
			}

			using (var generator = new QRCodeGenerator())
			using (var data = generator.CreateQrCode(content ?? string.Empty, QRCodeGenerator.ECCLevel.M))
			{
				var png = new PngByteQRCode(data).GetGraphic(PixelsPerModule);
				using (var stream = new MemoryStream(png))
				using (var image = Image.FromStream(stream))
				{
					return new Bitmap(image);
				}
			}
		}
	}
}
