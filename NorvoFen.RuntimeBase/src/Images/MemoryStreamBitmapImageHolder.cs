namespace NorvoFen.RuntimeBase.Images
{
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;

	/// <summary>
	/// A bitmap kept as the bytes of its file (PNG); <see cref="MemoryStreamBitmapImageHolderCollection"/>
	/// makes images of it whose streams it keeps open as long as GDI+ needs them.
	/// </summary>
	public class MemoryStreamBitmapImageHolder
	{
		public MemoryStreamBitmapImageHolder(byte[] bytes)
		{
			Bytes = bytes;
		}

		public MemoryStreamBitmapImageHolder(Image image)
		{
			using (var stream = new MemoryStream())
			{
				image.Save(stream, ImageFormat.Png);
				Bytes = stream.ToArray();
			}
		}

		public byte[] Bytes { get; }
	}

	/// <summary>
	/// An SVG image kept as the bytes of its file.
	/// </summary>
	public class MemoryStreamSvgImageHolder
	{
		public MemoryStreamSvgImageHolder(byte[] bytes)
		{
			Bytes = bytes;
		}

		public byte[] Bytes { get; }
	}
}
